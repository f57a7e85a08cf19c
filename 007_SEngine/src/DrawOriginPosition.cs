namespace SEngine
{
    /// <summary>
    /// Point of the draw rectangle used as origin (GameObject.SetDrawOriginToPoint).
    /// </summary>
    public enum DrawOriginPosition
    {
        TopLeft,
        TopCentre,
        TopRight,
        CentreLeft,
        Centre,
        RightCentre,
        BottomLeft,
        BottomCentre,
        BottomRight,
    }
}
