namespace DesertIslandFishing.Post_Data
{
    /// <summary>
    /// Kind of a wall post.
    /// </summary>
    public enum PostType
    {
        STandardTimeLinePost
    }
}
