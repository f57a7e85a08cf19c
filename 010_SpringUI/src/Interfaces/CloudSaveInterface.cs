namespace Spring.UI.Interfaces
{
    /// <summary>
    /// Source of local save data for cloud save comparison.
    /// </summary>
    public interface CloudSaveInterface
    {
        // Returns the save data held on the device
        string GetLocalSaveData();

        // Replaces the save on the device with the chosen cloud save
        void LoadCloudSaveData(string data);
    }
}
