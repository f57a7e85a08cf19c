namespace Spring.UI.Panel.SubPanel.CloudSave
{
    /// <summary>
    /// State for the cloud save manager. This lets it know which content to render
    /// </summary>
    internal enum CloudSaveManagerState
    {
        /// <summary>
        /// The WAITING states cover pending save, load and provider responses; COMPARE shows the
        /// local and cloud saves side by side.
        /// </summary>
        NONE,
        WAITING_SAVE,
        WAITING_LOAD,
        WAITING_GDRIVE,
        WAITING_ICLOUD,
        COMPARE,

        /// <summary>
        /// Number of real states, not a state itself.
        /// </summary>
        COUNT
    }
}
