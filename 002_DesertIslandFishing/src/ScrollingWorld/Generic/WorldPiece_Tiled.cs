/*
 * A WorldPieceBase that draws through WorldOffsetTileDrawObject instead of the distance draw. Its
 * constructor keeps only the scale; the horizon, getter and piece class come later through
 * SetUpNewPiece.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.ScrollingWorld.Generic
{
    class WorldPiece_Tiled : WorldPieceBase
    {
        public WorldPiece_Tiled(float _HorizonHeight, float _Scale, LayerGetterBase datagetter, int PieceClass) : base(_Scale)
        {

        }

        public override void DrawWorldPieceBase(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {

            WorldOffsetTileDrawObject(pointspritebatch, SpriteSheetToDrawWith, false, false, false);
        }
    }
}
