/*
 * A button result carrying one value of the customisation result enum. SubPieceGroupPicker creates
 * one per sub-piece button with the matching type.
 */
using GalvoVio;

namespace PixelCharacter.CustomisationScreen
{
    class SubPieceResult : ButtonResultBaseClass
    {
        public enum CustomisationButtonResultType
        {
            Feet,
            Pants,
            Skirt,
            Shirt,
            Full,
            Hair,
            Hat,
            PressedPrevious,
            PressedNext,
            ConfirmOutfit,
            CancelOutfit,
            FinishedEditingOutfit
        }
        public CustomisationButtonResultType resulttype;
        public SubPieceResult(CustomisationButtonResultType _resulttype)
        {
            resulttype = _resulttype;
        }
    }
}
