namespace DesertIslandFishing.PalmPilot.CloudSave
{
    /// <summary>
    /// Cloud save page state.
    /// </summary>
    public enum CloudSavescreenstat
    {
        Home,
        WaitingForSave,
        WaitingForLoad,
        ShowingMessage,
        CompareSuccessfulDownload
    }
}
