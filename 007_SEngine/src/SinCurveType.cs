namespace SEngine
{
    public enum SinCurveType
    {
        /// <summary>
        /// Three quarters straight line, one quarter sine ease in and out.
        /// </summary>
        Standard_025Ease,
        EaseInOutQuad,
    }
}
