using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;

namespace TorlaVo.Components
{
    /// <summary>
    /// This is the base class for all pixona components.
    /// </summary>
    public class ComponentBase
    {
        public virtual void UpdateComponent(PixonaPiece piece, Player player, ref Vector2 ThisPiece_vLocation, float scaleMultiplier,
            float DeltaTime, Vector2 AdditionalOffset)
        {

        }

        /// <summary>
        /// Override this to counter the size functions and make this pixonapiece seem visually extended in any direction.
        /// </summary>
        public virtual void GetSizeAdditive(ref Vector2 SizeOfThisAxis, float ParentScale, ref Vector2 XOriginPoint, bool AxisIsHorizontal)
        {

        }

        /// <summary>
        /// Offset that components add which cascades to child pieces. Defaults to zero.
        /// </summary>
        public Vector2 Offset_CascadesDownwards = Vector2.Zero;

        /// <summary>
        /// Called in order Pre, Draw, Post. Depth is passed by ref so a component can advance the
        /// shared draw depth.
        /// </summary>
        public virtual void PreDrawComponent(PixonaPiece piece, Vector2
            MasterMonsterPositionInScreenSpace, float ScaleMultiplier, SpriteBatch spritebatch, ref int Depth)
        {

        }

        public virtual void DrawComponent(PixonaPiece piece, Vector2
            MasterMonsterPositionInScreenSpace, float ScaleMultiplier, SpriteBatch spritebatch, ref int Depth)
        {

        }

        public virtual void PostDrawComponent(PixonaPiece piece, Vector2 
            MasterMonsterPositionInScreenSpace, float ScaleMultiplier, SpriteBatch spritebatch, ref int Depth)
        {

        }
    }
}
