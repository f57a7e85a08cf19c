/*
 * Draws the catch meter: a blue bar that rises from its location by BarLength, a padded black
 * frame behind it, a wider ClosenessFrame whose water column shows the catch progress, and a
 * yellow tension bar. CatchBar owns the other pieces and gives them its own location as their draw
 * offset. It also gives them the sizes it works out in SetPositionsOnRotate. Until that method
 * runs, the closeness frame and the yellow bar keep zero sizes.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;
using SEngine.Rendering;
using Objects = SEngine.Objects;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar
{
    class CatchBar : GameObject
    {
        private Vector2 Vscale;
        private Vector2 VscaleFrame;
        private GameObject Frame;

        private ClosenessFrame closenessframe;

        private YellowBarForTension yellowAlarmBar;

        public CatchBar()
        {
            yellowAlarmBar = new YellowBarForTension();

            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();            
            DrawOrigin.Y = 1.0f;            
            SetAllColours(.3f, .3f, 1f);
            Vscale = new Vector2(CatchBarManager.BarWidth, CatchBarManager.BarLength);

            Frame = new GameObject();
            Frame.DrawRect = Game1.WHitePixelRect;
            Frame.SetDrawOriginToCentre();            
            Frame.DrawOrigin.Y = 1.0f;
            SetAllColours(0f, 0f, 0f);
            VscaleFrame = Vscale;
            VscaleFrame.X += 4f;
            VscaleFrame.Y += 4f;
            Frame.vLocation.Y += 2f;

            closenessframe = new ClosenessFrame();

            DoPerfect();
        }


        public void DoPerfect()
        {
            SetAllColours(.3f, .3f, 1f);
        }
        public void DoShake()
        {
            // The red channel is picked from 0.80 to 0.99, because Rnd.Next(80,100) gives 80 to
            // 99, so repeated shakes flicker. The trailing 0.3, 0.3, 1 match the blue set by
            // DoPerfect.
            SetColours(false, .1f, Game1.Rnd.Next(80, 100) * .01f, 0f, 0f, .3f, .3f, 1f);
        }
        public void Flash()
        {
            SetColours(false, .1f, .8f, .8f, .8f, .3f, .3f, 1f);
        }

        public void UpdatwCatchBar(float DeltaTime, float PercentCaught)
        {
            UpdateColours(DeltaTime);

            // PercentCaught sets the water height to FullSize.Y times (1 − PercentCaught). For
            // example, 0.25 leaves the water at 75% of the full height.
            closenessframe.UpdateClosenessFrame(DeltaTime, PercentCaught);
        }
        public void DrawCatchBar(Vector2 Offset)
        {
            // The closeness frame is drawn first, so the black frame and the blue bar are drawn
            // over it.
            closenessframe.DrawClosenessFrame(Offset + this.vLocation);

            Frame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,VscaleFrame);
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, Vscale);
        }
        public void DrawYellowBar(Vector2 Offset, float Percent)
        {
            yellowAlarmBar.DrawYellowBarForTension(Offset + this.vLocation, Percent);
        }
        public void SetPositionsOnRotate()
        {
            Vscale = new Vector2(CatchBarManager.BarWidth, CatchBarManager.BarLength);
            VscaleFrame = Vscale;
            // ExtraYBit is the padding along the bar. The width padding is derived from it through
            // OrientationMath, and in landscape both are scaled by the screen ratio multiplier.
            float ExtraYBit = 4f;
            float YScaleToMatchRotation = OrientationMath.GetScaleToMatchRotation(ExtraYBit);
            if(Orientation.IsLandscape)
                YScaleToMatchRotation *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            VscaleFrame.X += YScaleToMatchRotation;
            if (Orientation.IsLandscape)
                ExtraYBit *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            VscaleFrame.Y += ExtraYBit;
            // The frame's origin is at its bottom, so shifting it down by half the extra length
            // puts equal padding at both ends.
            Frame.vLocation.Y = ExtraYBit * 0.5f;            

            yellowAlarmBar.SetPositionsOnRotate(Vscale);            

            // Worked example with width W, length L, width padding s and portrait ExtraYBit 4: the
            // frame is W+s by L+4, the water column is W+2.5s by L+4, and the outer frame is W+5s
            // by L+12.
            closenessframe.SetPositionsOnRotate(new Vector2(VscaleFrame.X + YScaleToMatchRotation * 1.5f, VscaleFrame.Y), 
                new Vector2(VscaleFrame.X + YScaleToMatchRotation * 4f, VscaleFrame.Y + ExtraYBit * 2f),ExtraYBit);            
        }
    }

    /// <summary>
    /// Black backdrop placed around the catch bar, with a light-blue water column anchored at its
    /// bottom that shortens as the catch fraction rises.
    /// </summary>
    class ClosenessFrame : GameObject
    {
        private Vector2 WaterSize;
        private Vector2 FullSize;
        private GameObject Water;

        Vector2 FullWaterSize;

        public ClosenessFrame()
        {
            Water = new GameObject();

            Water.DrawRect = Game1.WHitePixelRect; Water.SetAllColours(.3f, .8f, .95f);
            DrawRect = Game1.WHitePixelRect; SetAllColours(0f, 0f, 0f);
            SetDrawOriginToCentre(); Water.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
        }
        public void UpdateClosenessFrame(float DeltaTime, float Fullness)
        {
            WaterSize.Y = FullSize.Y * (1.0f - Fullness);
        }

        public void DrawClosenessFrame(Vector2 Offset)
        {
            SetDrawOriginToCentre(); Water.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, FullSize);
            // The water is drawn from the frame's position. Its own vLocation of half the full
            // height moves its bottom-centre origin down to the frame's bottom edge.
            Water.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + this.vLocation, WaterSize);
        }

        public void SetPositionsOnRotate(Vector2 _WaterSize, Vector2 _FullSize,float ExtraYBit)
        {
            FullWaterSize = _WaterSize;
            WaterSize = FullWaterSize;
            FullSize = _FullSize;

            // The centre moves up by half the full height, then down by 1.5 × ExtraYBit. With a
            // full height of L+3e, the bottom lands at +1.5e and the top at −L−1.5e. The frame
            // therefore overhangs each end of the bar by 1.5e, which is 6 in portrait.
            Water.vLocation.Y = FullSize.Y * 0.5f;
            this.vLocation.Y = -FullSize.Y * 0.5f;
            this.vLocation.Y += ExtraYBit * 1.5f;
        }
    }

    class YellowBarForTension : GameObject
    {
        Vector2 FullSize;
        public YellowBarForTension()
        {
            DrawRect = Game1.WHitePixelRect;
            SetAllColours(0f, 0f, 0f); SetDrawOriginToPoint(DrawOriginPosition.BottomCentre); SetAllColours(1f, 1f, 0f);
        }

        public void DrawYellowBarForTension(Vector2 Offset,float PercentOfAlarm)
        {            
            Vector3 FullVec = new Vector3(1f, 1f, 0f);
            SetAllColours(FullVec);
            // Solid yellow is drawn at full size first. Over it goes a part rising from the
            // bottom, whose green and blue channels follow the fast flashing alpha. Its height is
            // FullSize.Y × (1 − PercentOfAlarm), so at 0.3 the flashing part covers the lower 70%.
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(this.FullSize.X, this.FullSize.Y));            
            SetAllColours(new Vector3(1f, Objects.FlashingAlpha.Fast.fAlpha, Objects.FlashingAlpha.Fast.fAlpha));
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(FullSize.X,FullSize.Y * (1 - PercentOfAlarm)));
        }
        public void SetPositionsOnRotate(Vector2 _BarCentreSize)
        {
            FullSize = _BarCentreSize;

            vLocation.Y = 0f;
        }
    }
}
