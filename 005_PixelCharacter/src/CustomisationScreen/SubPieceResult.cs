/*
 * A button result that carries which customisation action a button stands for; the sub-piece
 * picker gives each of its buttons one of the six piece values.
 */
namespace PixelCharacter.CustomisationScreen
{
    class SubPieceResult : SEngine.ButtonResultBaseClass
    {
        public CustomisationButtonResultType resulttype;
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

        public SubPieceResult(CustomisationButtonResultType _resulttype)
        {
            this.resulttype = _resulttype;
        }
    }
}
