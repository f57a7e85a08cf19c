/*
 * Names the ways a character moves: walking, flying, or neither.
 */
namespace TorlaVo.Components.Animation
{
    public enum MovementType
    {
        Walk,
        Fly,
        None
    }
}
