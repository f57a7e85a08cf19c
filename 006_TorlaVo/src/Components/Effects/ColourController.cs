/*
 * A component that derives from ComponentBase and overrides the per-frame update with an empty
 * body, so its update changes no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace TorlaVo.Components.Effects
{
    class ColourController : ComponentBase
    {
        public override void UpdateComponent(PixonaPiece piece, SEngine.Player.Player player, ref Vector2 ThisPiece_vLocation,
                                             float scaleMultiplier, float DeltaTime, Vector2 AdditionalOffset)
        {
        }
    }
}
