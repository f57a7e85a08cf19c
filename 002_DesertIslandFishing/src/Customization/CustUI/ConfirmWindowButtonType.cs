namespace DesertIslandFishing.Customization.CustUI
{
    /// <summary>
    /// Buttons of the customization confirm window.
    /// </summary>
    public enum ConfirmWindowButtonType
    {
        SaveChanges,
        CancelChanges
    }
}
