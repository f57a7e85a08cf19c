/*
 * Carries a player's per-frame input flag for the back button.
 */
namespace SEngine.Player
{
    public class PlayerInputState
    {
        public bool BackbuttonPressed;
    }
}
