/*
 * Stores the graph of piece types that costumes are built on, as a list of SkeletonNode entries,
 * each listing the types allowed beneath it. A child entry is raw text that may hold weighted
 * alternatives, such as "hat~3,hood~1". ChildrenOf and OtherPiecesAtMyTier strip the weights and
 * flatten the alternatives, while GetChildrenAfterWeightage picks one alternative per entry at
 * random. PopulateParents builds the parent lists from the same entries. Lookups match the exact
 * type and use the first matching node, except IsRoot, which takes the last.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelCharacter
{
    public class SkeletonData
    {
        List<SkeletonNode> nodes;
        /// <summary>
        /// Incremented by both AddToSkeleton overloads whenever the added node is a root.
        /// </summary>
        int numberOfRootPieces;

        //so the idea here is to be able to have several parents fit in one spot
        //need to make sure that the child doesnt use the same parent more than once
        public SkeletonData()
        {
            nodes = new List<SkeletonNode>();
        }

        public List<SkeletonNode> Nodes
        {
            get { return nodes; }
        }

        public void AddToSkeleton(string _pieceType, bool _isRoot, int _animFrames, List<string> _childPieces, Random rnd, List<char> _specialChars, string _tag)
        {
            nodes.Add(new SkeletonNode(_pieceType, _isRoot, _animFrames, _childPieces, _specialChars, _tag));
            if (_isRoot)
                numberOfRootPieces++;
        }

        public void AddToSkeleton(SkeletonNode _newNode)
        {
            nodes.Add(_newNode);
            if (_newNode.isRoot)
                numberOfRootPieces++;
        }

        public SkeletonNode GetNode(string _pieceType)
        {
            // FindIndex returns -1 when no node has the type; indexing with -1 throws, and the
            // catch turns that into null.
            try
            {
                return nodes[nodes.FindIndex(SkeletonNode => SkeletonNode.pieceType == _pieceType)];
            }
            catch
            {
                return null;
            }
        }

        public SkeletonNode GetRandomRootNode(Random rnd)
        {
            // The query is deferred, so Count and ElementAt each walk nodes again; rnd.Next picks
            // a position from 0 to the root count minus 1, giving every root the same chance.
            var _r = from SkeletonNode in nodes where SkeletonNode.isRoot select SkeletonNode;

            int newPieceIndex = rnd.Next(0, _r.Count());

            return _r.ElementAt(newPieceIndex);
        }

        /// <summary>
        /// For each node i and each node, i is recorded as a parent whenever one of i's raw child
        /// entries contains that node's type as a substring, so weights and alternatives need no
        /// parsing here. A type that appears in two of i's entries gets i added twice.
        /// </summary>
        public void PopulateParents()
        {
            //iterate through all node children
            for (int i = 0; i < nodes.Count; i++)
            {
                foreach (SkeletonNode node in nodes)
                {
                    foreach (string child in nodes[i].Children())
                    {
                        if (child.Contains(node.pieceType))
                            node.AddParent(nodes[i].pieceType);
                    }
                }
            }
        }

        //find tiers of this tier
        public List<string> OtherPiecesAtMyTier(string _pieceType)
        {
            // For each node with an entry containing the type, every alternative in all of that
            // node's entries that does not contain the type is collected without its weight and
            // without repeats. Example: a node with entries "hat~3,hood~1" and "boots" gives
            // [hood, boots] for hat.
            List<string> lockedParents = new List<string>();
            //for each node in our skel
            foreach (SkeletonNode node in nodes)
            {
                //get children of node
                List<string> nodeChildren = node.Children();

                //check if any children contain our piece
                foreach (string child in nodeChildren)
                {
                    if (child.Contains(_pieceType))
                    {
                        foreach (string s in node.Children())
                        {
                            string[] pieces = s.Split(',');

                            foreach (string piece in pieces)
                            {
                                if (piece.Contains(_pieceType) == false)
                                {
                                    string cleanPiece = piece.Split('~')[0];
                                    if (lockedParents.Contains(cleanPiece) == false)
                                        lockedParents.Add(cleanPiece);
                                }
                            }
                        }
                    }
                }
            }

            return lockedParents;
        }

        public List<string> ChildrenOf(string _pieceType)
        {
            List<string> children = new List<string>();

            //iterate through all node children
            string[] childArray = null;

            foreach (SkeletonNode node in nodes)
            {
                if (node.pieceType == _pieceType)
                {
                    childArray = node.Children().ToArray();
                    break;
                }
            }

            // The type must exist: with no matching node childArray stays null and this loop
            // throws a NullReferenceException.
            foreach (string child in childArray)
            {
                // Flattens alternatives and strips weights: entries "hat~3,hood~1" and "boots"
                // give [hat, hood, boots].
                string[] potentialNewPieces = child.Split(',');
                foreach (string piece in potentialNewPieces)
                {
                    string[] splitPiece = piece.Split('~');
                    children.Add(splitPiece[0]);
                }
            }

            return children;
        }

        public List<string> ParentsOf(string _pieceType)
        {
            List<string> parents = new List<string>();

            foreach (SkeletonNode node in nodes)
            {
                if (node.pieceType == _pieceType)
                {
                    // Returns the node's own parents list rather than a copy, so a caller's
                    // changes show up in the node; an unknown type gets a new empty list.
                    parents = node.Parents();
                    break;
                }
            }
            return parents;
        }

        public List<string> GetChildrenAfterWeightage(string _pieceType, Random rnd)
        {
            List<string> children = new List<string>();
            // Unlike GetNode there is no catch here, so for an unknown type FindIndex gives -1 and
            // the indexer throws.
            SkeletonNode node = nodes[nodes.FindIndex(SkeletonNode => SkeletonNode.pieceType == _pieceType)];
            int totalWeightage = 0;

            foreach (string child in node.Children())
            {
                string[] potentialNewPieces = child.Split(',');

                // An entry with a single option is added as written, without splitting off a
                // weight; in an entry with several, each option needs a ~weight or splitPiece[1]
                // throws, and a repeated name makes Dictionary.Add throw.
                if (potentialNewPieces.Length > 1)
                {
                    Dictionary<string, int> pieceWithWeightage = new Dictionary<string, int>();
                    totalWeightage = 0;

                    foreach (string potentialPiece in potentialNewPieces)
                    {
                        string[] splitPiece = potentialPiece.Split('~');
                        pieceWithWeightage.Add(splitPiece[0], Convert.ToInt32(splitPiece[1]));

                        totalWeightage += Convert.ToInt32(splitPiece[1]);
                    }

                    // Cumulative pick: for "hat~3,hood~1" the total is 4, rnd.Next returns 0 to 3,
                    // values 0 to 2 choose hat and 3 chooses hood. If all weights are 0, rnd.Next
                    // returns 0, no option passes the test and the entry adds nothing.
                    int randomWeightage = rnd.Next(0, totalWeightage);
                    int totalChecked = 0;
                    bool addedChild = false;

                    foreach (KeyValuePair<string, int> kvp in pieceWithWeightage)
                    {
                        if (!addedChild)
                        {
                            if (randomWeightage < totalChecked + kvp.Value)
                            {
                                children.Add(kvp.Key);
                                addedChild = true;
                            }
                            totalChecked += kvp.Value;
                        }
                    }
                }
                else
                    children.Add(potentialNewPieces[0]);
            }
            return children;
        }

        public string GetRandomChildForThisLayerAfterWeightage(string _pieceType, Random rnd, int index)
        {
            // The result holds one name for each entry that produced a pick, so index selects by
            // entry position; an index past the end throws.
            return this.GetChildrenAfterWeightage(_pieceType, rnd)[index];
        }

        public bool IsRoot(string _pieceType)
        {
            bool isRoot = false;
            // Checks every node instead of stopping at the first match, so with duplicate types
            // the last one decides; an unknown type gives false.
            foreach (SkeletonNode node in nodes)
            {
                if (node.pieceType == _pieceType)
                    isRoot = node.isRoot;
            }
            return isRoot;
        }
    }
}
