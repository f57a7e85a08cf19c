/*
 * Draws a black rectangle at 40% alpha, stretched from the white pixel and anchored at its top
 * centre. It takes its size from SetPositionsOnRotate, and the update does nothing.
 */
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using BrasaVel;
using Spring.Comms;
using DesertIslandFishing;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.PalmPilot.Friends.GoToOtherPage

{
		class FrameThing : GameObject
		{
        Microsoft.Xna.Framework.Vector2 vScale;
        public FrameThing()
        {
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            SetAllColours(0, 0, 0);
            SetAlpha(0.4f);
        }

       

        public void UpdateFrameThing()
        {
        }

        public void DrawFrameThing(Microsoft.Xna.Framework.Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
        }

     
        public void SetPositionsOnRotate()
        {
            // The size is fixed at 440 by 500 whatever the rotation, and vLocation is never set
            // here.
            vScale = new Microsoft.Xna.Framework.Vector2(440, 500);
        }
    }



}
