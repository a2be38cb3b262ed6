/*
 * Holds one skeleton row: the piece type, root flag, frame count, raw child entries, component
 * characters and a tag, plus a parents list that starts empty and is filled through AddParent.
 */
using System.Collections.Generic;

namespace PixelCharacter
{
    public class SkeletonNode
    {
        string _pieceType;
        bool _isRoot;
        int _animFrames;

        List<string> children;
        List<string> parents;

        List<char> _components;

        int _indexOfDefaultPiece;
        public string tag { get; private set; }

        public SkeletonNode(string pieceType, bool isRoot, int numOfAnimFrames, List<string> _children, List<char> components, string tag)
        {
            this.tag = tag;
            _pieceType = pieceType;
            _isRoot = isRoot;
            _animFrames = numOfAnimFrames;

            // Keeps the caller's list itself, so Children() returns that same list and changes
            // made through either reference are shared.
            children = _children;
            parents = new List<string>();

            _components = components;
            // Set to 0 here and never changed by this class.
            _indexOfDefaultPiece = 0;
        }

        public void AddParent(string _parent)
        {
            parents.Add(_parent);
        }

        public string pieceType
        {
            get { return _pieceType; }
        }

        public bool isRoot
        {
            get { return _isRoot; }
        }

        public int animFrames
        {
            get { return _animFrames; }
        }

        public int defaultPieceIndex
        {
            get { return _indexOfDefaultPiece; }
        }

        public List<char> components
        {
            get { return _components; }
        }

        public List<string> Children()
        {
            return children;
        }

        public List<string> Parents()
        {
            return parents;
        }
    }
}
