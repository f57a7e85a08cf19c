/*
 * Declares two enums: pixel character movement states, and the side where speech appears.
 */
namespace TorlaVo.Components.PixelCharacter
{
    public enum PixelCharacterMovementState
    {
        Stopped_Static,
        MovingToPointOrInfinite,
        Attacking,
        Dying,
        Dead,
        None,
        NotAssigned,
    }

    public enum Pix_SpeechDirection
    {
        On_RIGHTAbove,
        On_LEFTAbove
    }
}
