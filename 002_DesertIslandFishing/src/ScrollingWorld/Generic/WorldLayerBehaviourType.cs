namespace DesertIslandFishing.ScrollingWorld.Generic
{
    /// <summary>
    /// How a scrolling world layer is drawn.
    /// </summary>
    public enum WorldLayerBehaviourType
    {
        NoDistanceDraw,
        DistanceDraw,
        SkyLayer,
        Ground_NoDistanceTiled
    }
}
