namespace DesertIslandFishing.GeneralUI.GameHUD
{
    /// <summary>
    /// Screen edge a HUD item slides in from.
    /// </summary>
    public enum OriginDirection
    {
        None,
        Left_IsOffLeftOfScreen,
        Right_IsOffRightOfSCreen,
        Up_IsOffTopOfScreen,
        Down_IsOffBottomOfSCreen
    }
}
