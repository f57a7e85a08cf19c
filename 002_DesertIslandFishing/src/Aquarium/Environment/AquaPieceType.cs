/*
 * Names each kind of aquarium building piece: the floor and ceiling, the sign and booth, the
 * lights, the rope barrier segments, the tank layers and the fish labels.
 */
namespace DesertIslandFishing.Aquarium.Environment
{
    /// <summary>
    /// Pieces of the aquarium building.
    /// </summary>
    public enum AquaPieceType
    {
        Floor,
        Ceiling,
        CurtainBackground,
        WelcomeSign,
        TicketBooth,
        SpotLight,
        SpotLitGround,
        StartRopeThing,
        MidRopeThing,
        EndRopeThing,
        TankHole,
        MediumTankBG,
        MediumTankGlow,
        MediumTankCorals,
        FishLabelEmpty,
        FishLabelWithPlus
    }
}
