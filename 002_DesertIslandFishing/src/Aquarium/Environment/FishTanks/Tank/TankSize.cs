namespace DesertIslandFishing.Aquarium.Environment.FishTanks.Tank
{
    /// <summary>
    /// Size and shape of an aquarium tank.
    /// </summary>
    public enum TankSize
    {
        None,
        EmptyTank,
        VerySmallSquare,
        SmallHorizontal,
        Small_Standard,
        MediumTank,
        LongHorizontal,
        LongVertical,
        Humongous
    }
}
