namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI
{
    /// <summary>
    /// Tank pop-up state.
    /// </summary>
    public enum TankUIManagerState
    {
        None,
        ViewingTank,
        BuyingTank
    }
}
