/*
 * A single sky piece held fixed on screen. The constructor takes its rect and sheet from the layer
 * getter once, scales it with separate X and Y factors and anchors it at the bottom centre. Each
 * update then places it at the horizon with X pinned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.ScrollingWorld.Generic
{
    class WorldPieceBase_Sky:WorldPieceBase
    {
        Vector2 VScale;
        float HorizonHeight;
        int VerticalOriginShiftMin_Copy;
        int VerticalOriginShiftMax_Copy;

        public WorldPieceBase_Sky(float _HorizonHeight, float _Scale, LayerGetterBase datagetter, int PieceClass, int _VerticalOriginShiftMin, int _VerticalOriginShiftMax) : base(_Scale)
        {
            // Placeholders for the ref gap arguments, which the sky does not use.
            int restaurant = 0;
            int resturant = 0;
            VerticalOriginShiftMin_Copy = _VerticalOriginShiftMin;
            VerticalOriginShiftMax_Copy = _VerticalOriginShiftMax;

            //this gets the drawrect
            DrawRect = datagetter.GetLayerItem(PieceClass, ref SpriteSheetToDrawWith, ref DrawOrigin, ref restaurant, ref resturant, VerticalOriginShiftMin_Copy, VerticalOriginShiftMax_Copy);

            HorizonHeight = _HorizonHeight;
            // The X factor is the whole-number quotient of 1024 by the rect width (256 gives 4,
            // 300 gives 3); Y keeps the piece scale.
            VScale = new Vector2(1024 /DrawRect.Width, scale);

            //I had to make this a manual origin set because the Scale shouldn't affect the draw origin.
            SetDrawOriginToCentre();

            DrawOrigin.Y = DrawRect.Height;
        }


        override public bool UpdateWorldPieceBase(float DeltaTime)
        {
            vLocation = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(new Vector2(0,HorizonHeight), 0.1f, true, false, 0, 0);

            // 512 is half of the 1024 used for the X scale.
            vLocation.X = 512;

            return base.UpdateWorldPieceBase(DeltaTime);
        }


        public override void DrawWorldPieceBase(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
           
            Draw(pointspritebatch, SpriteSheetToDrawWith,Vector2.Zero, VScale);
        }
    }
}
