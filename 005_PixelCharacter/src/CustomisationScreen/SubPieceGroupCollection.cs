/*
 * Maps a root piece type to the ordered list of sub-piece types offered for it: two each for HEAD,
 * BODY and FEET, and none for NONE. SubPieceGroupPicker builds and indexes its buttons in this
 * list order.
 */
using System.Collections.Generic;

namespace PixelCharacter.CustomisationScreen
{
    class SubPieceGroupCollection
    {
        public List<SubPieceType> pieceTypes;

        public SubPieceGroupCollection(RootPieceType rootPieceType)
        {
            ChangeCollection(rootPieceType);
        }

        /// <summary>
        /// A new list is allocated on each call. A value matching none of the four cases leaves the
        /// previous list in place, or null if that happens from the constructor.
        /// </summary>
        public void ChangeCollection(RootPieceType mainPieceType)
        {
            switch (mainPieceType)
            {
                case RootPieceType.HEAD:
                    pieceTypes = new List<SubPieceType>() { SubPieceType.HAT, SubPieceType.HAIR };
                    break;
                case RootPieceType.BODY:
                    pieceTypes = new List<SubPieceType>() { SubPieceType.FULL, SubPieceType.SHIRT };
                    break;
                case RootPieceType.FEET:
                    pieceTypes = new List<SubPieceType>() { SubPieceType.SKIRT, SubPieceType.PANTS };
                    break;
                case RootPieceType.NONE:

                    pieceTypes = new List<SubPieceType>();
                    break;
            }
        }
        /// <summary>
        /// Reads pieceTypes directly, so it relies on ChangeCollection having assigned a list.
        /// </summary>
        public int Count
        {
            get
            {
                return pieceTypes.Count;
            }
        }
    }
}
