using PixelCharacter.Costumes;
using System.Collections.Generic;
using System.Linq;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// This contains the full collection of which type of sub piece/item we are changing (so if we are changing head, it will contiend the full list of CharacterPiecesBaseData for the head piece.
    /// this class is used for generating containers of objects to use. It will send the whole collection of a certain type, and it's upto the container to decide how many to use and in what order/which onces.
    /// This class is intended as a way to store and pass around related/like piece information.
    /// </summary>
    class SelectablePieceCollection
    {
        /// <summary>
        /// Holds every piece of the type, locked or not. Count below includes locked pieces.
        /// </summary>
        List<CharacterPiecesBaseData> pieces;
        SubPieceType type;
        CostumeData cosDataRef;
        SkeletonData skelDataRef;
        public SelectablePieceCollection(SubPieceType pieceType, CostumeData cosData, SkeletonData skelData)
        {
            cosDataRef = cosData;
            skelDataRef = skelData;
            ChangeToNewPiece(pieceType);
            type = pieceType;
        }

        /// <summary>
        /// changes the collection from one sub piece type to another.
        /// </summary>
        public void ChangeToNewPiece(SubPieceType pieceType)
        {            
            pieces = new List<CharacterPiecesBaseData>();
            // The string key comes from GetPieceToString, so the collection depends on that
            // mapping.
            pieces = cosDataRef.GetPieceDataFor(skelDataRef, GetPieceToString(pieceType));
            type = pieceType;
        }

        /// <summary>
        /// convert teh enums in obj.SubPieceType into a string
        /// </summary>
        /// <param name="pieceType"></param>
        /// <returns></returns>
        static internal string GetPieceToString(SubPieceType pieceType)
        {
            // Any enum value without a case returns an empty string.
            string str = "";
            switch (pieceType)
            {
                // These strings are the keys passed to the costume data. SelectablePieceContainer
                // counts unlocked pieces with this mapping but extracts them with
                // SubPieceGroupPicker's. Both must name the same list, or page counts and page
                // contents disagree.
                case SubPieceType.FULL:
                    str = "full";
                    break;
                case SubPieceType.PANTS:
                    str = "pants";
                    break;
                case SubPieceType.SKIRT:
                    str = "skirt";
                    break;
                case SubPieceType.SHIRT:
                    str = "shirt";
                    break;
                case SubPieceType.HAT:
                    str = "hat";
                    break;
                case SubPieceType.HAIR:
                    str = "hair";
                    break;
            }
            return str;
        }
        public int Count { get { return pieces.Count; } }
        public List<CharacterPiecesBaseData> Pieces { get { return pieces; } }
        public SubPieceType PieceType { get { return type; } }
    }//end of class
}//end of namespace
