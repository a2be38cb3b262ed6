using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelCharacter
{
    /// <summary>
    /// bundles up all character creation functions, so other objects only need to call position and scale requirements as well as the _data they inherit
    /// </summary>
    public class CharacterGenerator
    {
        /// <summary>
        /// most basic instantiation of a character with required params, this will take any plain old list of <see cref="CharacterPiecesBaseData"/> types including the static pieces provided in the <see cref="CharacterCostumes"/> object, or whatever custom gear you feel like piecing together
        /// </summary>
        /// <param name="rnd"></param>
        /// <param name="skelly"></param>
        /// <param name="costumes"></param>
        /// <param name="profile"></param>
        /// <param name="_scale"></param>
        /// <param name="_useWorldOffsetDraw"></param>
        /// <param name="_animationFrameRate"></param>
        /// <returns></returns>
        public static Character GetCharacter(Random rnd, SkeletonData skelly, Costumes.CostumeData costumes, CharacterProfile profile, float _scale, bool _useWorldOffsetDraw, float _animationFrameRate = 0.08f)
        {
            // The order of the returned pieces comes from the costume data's conversion of this
            // profile, and that order is the order the character is built in.
            List<CharacterPiecesBaseData> pieces = profile.AsCharacterPieceBaseData(skelly, costumes);

            // After the scale come walk speed 25, frame-rate multiplier 1, the world-offset flag
            // and 5 frames. This is the order ComponentCharacter forwards to this constructor.
            Character newCharacter = new Character(new Rectangle(1, 1, 1, 1), rnd, _scale, 25, 1, _useWorldOffsetDraw, 5, _animationFrameRate, pieces.ToArray());

            return newCharacter;
        }
        /// <summary>
        /// same as <see cref="GetCharacter(Random, SkeletonData, Costumes.CostumeData, CharacterProfile, float, bool, float)"/> except returns a  <see cref="ComponentCharacter"/> object
        /// </summary>
        /// <param name="rnd"></param>
        /// <param name="skelly"></param>
        /// <param name="costumes"></param>
        /// <param name="profile"></param>
        /// <param name="_scale"></param>
        /// <param name="_useWorldOffsetDraw"></param>
        /// <param name="_animationFrameRate"></param>
        /// <returns></returns>
        public static ComponentCharacter GetComponentCharacter(Random rnd, SkeletonData skelly, Costumes.CostumeData costumes, CharacterProfile profile, float _scale, bool _useWorldOffsetDraw, float _animationFrameRate = 0.08f)
        {
            // This is the same conversion as GetCharacter, so both factories give the same piece
            // list for the same profile.
            List<CharacterPiecesBaseData> pieces = profile.AsCharacterPieceBaseData(skelly, costumes);

            // These are the same fixed walk speed, multiplier and frame count as GetCharacter.
            // Only the returned type differs.
            ComponentCharacter newCharacter = new ComponentCharacter(new Rectangle(1, 1, 1, 1), rnd, _scale, 25, 1, _useWorldOffsetDraw, 5, _animationFrameRate, pieces.ToArray());
            
            return newCharacter;
        }
        /// <summary>
        /// fills a <see cref="CharacterProfile"/> object with all the pieces it needs, including a random child to the leaf node(s), and a random child to that node, and so on, and so on.... this will invariable kill your framerate, so you MAY want to pre cache these in loading levels for NPCS/random generated parts, custom apps etc.
        /// </summary>
        /// <param name="rnd"></param>
        /// <param name="_costumeData"></param>
        /// <param name="_skeletonData"></param>
        /// <param name="_startPiece"></param>
        /// <returns></returns>
        public static CharacterProfile GetFullRandomCharacterProfile(Random rnd, Costumes.CostumeData _costumeData, SkeletonData _skeletonData, string _startPiece)
        {
            CharacterProfile newProfile = new CharacterProfile();

            // The root piece is picked at random from the pieces for _startPiece. Everything else
            // hangs off this piece.
            CostumePiece firstPiece = _costumeData.GetRandomPiece(rnd, _startPiece);
            List<CostumePiece> pieces = new List<CostumePiece> { firstPiece };

            // The recursion appends depth-first, so each parent is in the list before its own
            // children.
            RecursivelyGetRandomChildPieces(rnd, _costumeData, _skeletonData, firstPiece, ref pieces);

            // AddToCurrentOutfit uses Dictionary.Add, so a piece type that shows up twice in the
            // random tree throws here.
            foreach (var piece in pieces)
            {
                newProfile.AddToCurrentOutfit(piece);
            }

            return newProfile;
        }
        /// <summary>
        /// this function returns a <see cref="Character"/> object and does not load the textures, which will need to be done on the caller side, this function is good way to get a base / default character, or jsut for playing dress ups and getting a bunch of random ones....
        /// or if you cache your character profiles for levels you could just immediately load them on each level load from that cached data...
        /// </summary>
        /// <param name="rnd"></param>
        /// <param name="_costumeData"></param>
        /// <param name="_skeletonData"></param>
        /// <param name="_startPiece"></param>
        /// <returns></returns>
        public static Character GetFullRandomCharacter(Random rnd, Costumes.CostumeData _costumeData, SkeletonData _skeletonData, string _startPiece, float _scale, bool _useWorldOffsetDraw)
        {
            // This is the same random tree build as GetFullRandomCharacterProfile, but it skips
            // the profile and converts the pieces directly.
            CostumePiece firstPiece = _costumeData.GetRandomPiece(rnd, _startPiece);
            List<CostumePiece> pieces = new List<CostumePiece> { firstPiece };

            RecursivelyGetRandomChildPieces(rnd, _costumeData, _skeletonData, firstPiece, ref pieces);
            List<CharacterPiecesBaseData> realPieces = new List<CharacterPiecesBaseData>(); 

            foreach (var CostumePiece in pieces)
            {
                CharacterPiecesBaseData piece = _costumeData.ConvertToPieceBaseData(_skeletonData, CostumePiece);

                realPieces.Add(piece);
            }

            // The frame rate is fixed at 0.08 here rather than passed in. That matches the default
            // used by GetCharacter.
            Character newCharacter = new Character(new Rectangle(1, 1, 0, 0), rnd, _scale, 25, 1,_useWorldOffsetDraw,5, 0.08f, realPieces.ToArray());

            return newCharacter;
        }
        /// <summary>
        /// this function returns a LIST of <see cref="CharacterPiecesBaseData"/> objects used to setup any character object you want, false or real
        /// </summary>
        /// <param name="rnd"></param>
        /// <param name="_costumeData"></param>
        /// <param name="_skeletonData"></param>
        /// <param name="_startPiece"></param>
        /// <returns></returns>
        public static List<CharacterPiecesBaseData> GetFullRandomOutfit(Random rnd, Costumes.CostumeData _costumeData, SkeletonData _skeletonData, string _startPiece)
        {
            CostumePiece firstPiece = _costumeData.GetRandomPiece(rnd, _startPiece);
            List<CostumePiece> pieces = new List<CostumePiece> { firstPiece };

            // Conversion keeps the depth-first order, so the returned list has every parent before
            // its children.
            RecursivelyGetRandomChildPieces(rnd, _costumeData, _skeletonData, firstPiece, ref pieces);

            List<CharacterPiecesBaseData> realPieces = new List<CharacterPiecesBaseData>();

            foreach (var CostumePiece in pieces)
            {
                CharacterPiecesBaseData piece = _costumeData.ConvertToPieceBaseData(_skeletonData, CostumePiece);

                realPieces.Add(piece);
            }

            return realPieces;
        }
        /// <summary>
        /// this will build the piece list as well as the gear objects, Do not add this to the watched pool as it will return different data on blink (each draw fetches back a new object, where previously fetched gear may be changed as its just ripped from a costume)
        /// INCREDIBLY RESCOURCE INTENSIVE
        /// </summary>
        /// <param name="rnd"></param>
        /// <param name="_costumeData"></param>
        /// <param name="_skeletonData"></param>
        /// <param name="_startPiece"></param>
        /// <returns></returns>
        public static ComponentCharacter GetRandomComponentCharacter(Random rnd, Costumes.CostumeData _costumeData, SkeletonData _skeletonData, string _startPiece, float _scale, bool _useWorldOffsetDraw)
        {
            // Every call rolls a whole new tree and new gear, so two calls with the same start
            // piece can differ.
            CostumePiece firstPiece = _costumeData.GetRandomPiece(rnd, _startPiece);

            List<CostumePiece> pieces = new List<CostumePiece> { firstPiece };

            RecursivelyGetRandomChildPieces(rnd, _costumeData, _skeletonData, firstPiece, ref pieces);

            List<CharacterPiecesBaseData> realPieces = new List<CharacterPiecesBaseData>();

            foreach (var CostumePiece in pieces)
            {
                CharacterPiecesBaseData piece = _costumeData.ConvertToPieceBaseData(_skeletonData, CostumePiece);

                realPieces.Add(piece);
            }

            // The ComponentCharacter constructor scans these pieces for components, so the build
            // cost grows with the tree.
            ComponentCharacter newCharacter = new ComponentCharacter(new Rectangle(1, 1, 1, 1), rnd, _scale, 25, 1, _useWorldOffsetDraw, 5, 0.08f, realPieces.ToArray());

            return newCharacter;
        }
        /// <summary>
        /// fetches all the connecting list of default costume pieces from the skeleton data, and this works way better than the random child method in regards to associated child costume pieces errors which can occur on the ramdom functions
        /// </summary>
        /// <param name="rnd"></param>
        /// <param name="_costumeData"></param>
        /// <param name="_skeletonData"></param>
        /// <param name="_startPiece"></param>
        /// <returns></returns>
        public static List<CostumePiece> GetDefaultOutfit(Random rnd, Costumes.CostumeData _costumeData, SkeletonData _skeletonData, string _startPiece)
        {
            List<CostumePiece> pieces = new List<CostumePiece>();

            // The null and lookup checks run before the first dereference. Each one logs first,
            // then throws a plain Exception carrying the same text.
            if (_costumeData == null)
            {
                GalvoVio.Logger.Print("_costumeData null");
                throw new Exception("_costumeData null");
            }

            // _costumeData has to be checked before this call, which is why this check comes after
            // the null test.
            if (_costumeData.GetPiecesFor(_startPiece) == null )
            {
                GalvoVio.Logger.Print("_costumeData.GetPiecesFor(_startPiece) null");
                throw new Exception("_costumeData.GetPiecesFor(_startPiece) null");
            }

            if (_skeletonData == null)
            {
                GalvoVio.Logger.Print("_skeletonData null");
                throw new Exception("_skeletonData null");
            }

            // This depends on the _skeletonData null check just above.
            if (_skeletonData.GetNode(_startPiece) == null)
            {
                GalvoVio.Logger.Print("_skeletonData.GetNode(_startPiece) null");
                throw new Exception("_skeletonData.GetNode(_startPiece) null");
            }
            
            // The root is the node's default piece, not a random one. An index past the end of the
            // piece list throws.
            pieces.Add(_costumeData.GetPiecesFor(_startPiece)[_skeletonData.GetNode(_startPiece).defaultPieceIndex]);

            // pieces[0] is the root just added. rnd is used only for the child weightage further
            // down.
            RecursivelyGetDefaultOutfitPieces(rnd, _costumeData, _skeletonData, pieces[0], ref pieces);

            return pieces;
        }
        /// <summary>
        /// recursively run down the child nodes using weightage, and adds to List of overall <see cref="CostumePiece"/> objects to be built into a Character
        /// </summary>
        /// <param name="rnd"></param>
        /// <param name="_costumeData"></param>
        /// <param name="_skeletonData"></param>
        /// <param name="_currentPiece"></param>
        /// <param name="listToPopulate"></param>
        public static void RecursivelyGetDefaultOutfitPieces(Random rnd, Costumes.CostumeData _costumeData, SkeletonData _skeletonData, CostumePiece _currentPiece, ref List<CostumePiece> listToPopulate)
        {
            // A node with no children ends this branch.
            if (_skeletonData.ChildrenOf(_currentPiece.pieceType).Count() == 0)
            {
                return;
            }
            
            // The loop walks the node's raw child list. "none" entries mark empty slots and are
            // skipped, and this test ignores case.
            for (int i = 0; i < _skeletonData.GetNode(_currentPiece.pieceType).Children().Count(); i++)
            {
                if (!_skeletonData.GetNode(_currentPiece.pieceType).Children()[i].Equals("none", StringComparison.OrdinalIgnoreCase))
                {
                    // The weighted list is rebuilt with rnd on every pass and read at the same i.
                    // It must therefore hold at least as many entries as Children(). The child
                    // that gets expanded is whatever sits at i in that list.
                    string tempchild = _skeletonData.GetChildrenAfterWeightage(_currentPiece.pieceType, rnd)[i];
                    // Each chosen child gets its default piece. The recursion only ends if the
                    // skeleton has no cycle through these children.
                    CostumePiece tempPiece = _costumeData.GetPiecesFor(tempchild)[_skeletonData.GetNode(tempchild).defaultPieceIndex];
                    listToPopulate.Add(tempPiece);
                    RecursivelyGetDefaultOutfitPieces(rnd, _costumeData, _skeletonData, tempPiece, ref listToPopulate );
                }
            }
        }
        /// <summary>
        /// recursively run down the child nodes using weightage, and adds to List of overall <see cref="CostumePiece"/> objects to be built into a Character
        /// </summary>
        /// <param name="rnd"></param>
        /// <param name="_costumeData"></param>
        /// <param name="_skeletonData"></param>
        /// <param name="_currentPiece"></param>
        /// <param name="listToPopulate"></param>
        public static void RecursivelyGetRandomChildPieces(Random rnd, Costumes.CostumeData _costumeData, SkeletonData _skeletonData, CostumePiece _currentPiece, ref List<CostumePiece> listToPopulate)
        {
            if (_skeletonData.ChildrenOf(_currentPiece.pieceType).Count() == 0)
            {
                return;
            }

            for (int i = 0; i < _skeletonData.GetNode(_currentPiece.pieceType).Children().Count(); i++)
            {
                // Unlike the default-outfit walk, this "none" test is case-sensitive.
                if (_skeletonData.GetNode(_currentPiece.pieceType).Children()[i] != "none")
                {
                    // The weighted list is rebuilt per iteration and read at i, so its length must
                    // cover the child count.
                    string tempchild = _skeletonData.GetChildrenAfterWeightage(_currentPiece.pieceType, rnd)[i];
                    // Each child type gets a random piece. Recursion ends only at nodes with no
                    // children.
                    CostumePiece tempPiece = _costumeData.GetRandomPiece(rnd, tempchild);
                    listToPopulate.Add(tempPiece);
                    RecursivelyGetRandomChildPieces(rnd, _costumeData, _skeletonData, tempPiece, ref listToPopulate);
                }
            }
        }


    }
}
