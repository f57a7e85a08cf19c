/*
 * Carries the PieceName that AnimationEntry matches track names against, as each child piece's
 * first component.
 */
using Microsoft.Xna.Framework;
using SEngine.Player;

namespace TorlaVo.Components.Animation.PieceBased
{
    public class PieceBasedAnimator_Data : ComponentBase
    {
        public int Depth;
        public string PieceName;
        public Vector2 DevaultPosition;
    }
}
