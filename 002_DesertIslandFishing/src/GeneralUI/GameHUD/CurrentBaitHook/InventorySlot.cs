namespace DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook
{
    /// <summary>
    /// Equipped bait and hook slots.
    /// </summary>
    public enum InventorySlot
    {
        BaitZero,
        BaitOne,
        Hook
    }
}
