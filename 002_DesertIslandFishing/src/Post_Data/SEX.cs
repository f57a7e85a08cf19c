namespace DesertIslandFishing.Post_Data
{
    /// <summary>
    /// Sex of a hero or friend.
    /// </summary>
    public enum SEX
    {
        Male,
        Female
    }
}
