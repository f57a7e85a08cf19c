/*
 * Draws a 1024-wide horizontal band behind the cast results, coloured by cast type, with a
 * 70%-opaque black frame drawn slightly taller behind it. The band's height is 200 times the
 * product of two animations: a pop-in scale and a float lerper. The lerper holds at 1 until Kill
 * restarts it from 1 toward 0, which makes the band collapse. SetPositionsOnRotate sets the 200
 * base height and must run before drawing, or the band has no height.
 */
using System.Linq;
using SEngine;
using Microsoft.Xna.Framework;

using SEngine.Localization;
using SEngine.Rendering;
using SEngine.Lerp;
using DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.ControllerCastManager;


namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar
{
    class PopBar : GameObject
    {
        PopLerper poplerper;
        float vScaleY;
        Vector2 vScaleFrame;

        GameObject BlackFrame;

        LerpHandler_Float lerper;
        bool IsExiting;
        public PopBar(ControllerCastManager.DepthMeassurement depthcal)
        {
            //  SetLerp ( start  from,  mid_top_value ,  endat_value, time_in,  time_out,  delay_before_exit, OnReachedEndThisFrame) 
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);

            BlackFrame = new GameObject();
            BlackFrame.DrawRect = Game1.WHitePixelRect;
            BlackFrame.SetDrawOriginToCentre();

            BlackFrame.SetAllColours(0f, 0f, 0f);

            BlackFrame.SetAlpha(0.7f);

            lerper = new LerpHandler_Float();
            // The lerper starts as a 1-to-1 lerp, so the band height follows the pop animation
            // alone until Kill is called.
            lerper.SetLerp(true, 1f, 1f, 3f, false);


            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();

            switch(depthcal.casttype)
            {
                case ControllerCastManager.CurentTestType.Deep:
                    SetAllColours(0,0,0.4f);
                    break;
                case ControllerCastManager.CurentTestType.Mid:
                    SetAllColoursfromBytes(255, 168, 0);
                    break;
                case ControllerCastManager.CurentTestType.Shallow:
                    SetAllColours(0.8f, 0.8f, 0.1f);
                    break;
            }
        }

        public void Kill()
        {
            // The guard keeps repeated Kill calls, which CastResultsRenderer makes every frame
            // while exiting, from restarting the shrink.
            if (IsExiting == false)
            {
                IsExiting = true;
                lerper.SetLerp(true, 1f, 0f, 3f, true);
            }
        }

        public void UpdatePopBar(float DeltaTime)
        {
            poplerper.OnUpdate(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawPopBar(Vector2 Offset)
        {
            float WidthOffset = 10f;
            // The band height is vScaleY times this value, for example 200 × 1.5 = 300 at the top
            // of the pop.
            float LerpValue = this.poplerper.CurrentValue * lerper.Value;

            // The frame margin shrinks along with a nearly collapsed band: a value of 0.05 gives a
            // margin of 5, and 0 gives no frame at all.
            if (LerpValue < 0.1f)
            {
                WidthOffset *= LerpValue * 10f;
            }

            // The frame uses a centred origin, so its extra height extends evenly above and below
            // the band.
            BlackFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(1024f, (vScaleY * LerpValue) + WidthOffset));

            base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(1024f, vScaleY * LerpValue));
        }

        public void SetPositionsOnRotate()
        {

            vScaleY = 200f;
            vScaleFrame.Y = 10f;
        }
    }
}
