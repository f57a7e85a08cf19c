/*
 * Draws a square icon for a slot: a grey frame, a white body and the fish sprite, all centred on
 * vLocation. An empty slot gets a fixed grey placeholder rectangle. CheckForTaps recognises that
 * rectangle and never reports a tap on it. Sizes and the fish scale are set only by
 * SetPositionsOnRotate, so it must run before the first draw.
 */
using System;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.ThisFish
{
    class FishInTankIcon : SEngine.GameObject
    {
        SEngine.GameObject Fish;
        Vector2 vScale;

        SEngine.GameObject FrameFrame;
        public Vector2 FramevScale;



        public FishInTankIcon(int FishIndex, Player player)
        {
            Fish = new SEngine.GameObject();
            if (FishIndex == -1)
            {
                Fish.DrawRect = new Rectangle(397, 47, 15, 15);
                Fish.SetAllColours(.4f, .4f, .4f);
            }
            else
            {
                Fish.DrawRect = player.fishdata.fish[FishIndex].IconRect;
            }

            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            Fish.SetDrawOriginToCentre();


            FrameFrame = new SEngine.GameObject();
            FrameFrame.DrawRect = Game1.WHitePixelRect;
            FrameFrame.SetAllColours(.4f, .4f, .4f);
            FrameFrame.SetDrawOriginToCentre();

        }

        public void SetToNone()
        {
            Fish.fAlpha = 0;
        }



        public bool CheckForTaps(Vector2 Offset, Player player)
        {
            // Comparing against the placeholder rectangle marks the slot as empty, so it must
            // match the rectangle the constructor assigns.
            if (Fish.DrawRect == new Rectangle(397, 47, 15, 15))
            {
                return false;
            }

            // An X above 0 is taken to mean a release tap is present. The hit box is the frame's
            // size around vLocation + Offset.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                if (SEngine.MathStuff.CheckPointCollision(true, vLocation + Offset, 1, FramevScale.X, FramevScale.Y, player.player.touchinput.ReleaseTapArray[0]))
                {
                    return true;
                }
            }
            return false;
        }



        public void UpdateFishInTankIcon(float DeltaTime, bool IsSelected)
        {
            // A selected icon cycles its alpha; an unselected one is held at full alpha.
            if (IsSelected)
            {
                AlphaCycle(.3f, 1, .7f);
                UpdateColours(DeltaTime);
            }
            else
            {
                fAlpha = 1;
            }
        }



        public void DrawFishInTankIcon(Vector2 Offset)
        {
            FrameFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, vLocation + Offset, FramevScale);
            // Draw adds the body's own vLocation, so it lands at vLocation + Offset like the frame and
            // the fish.
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
            Fish.Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, vLocation + Offset); //this is the fish
        }


        public void SetPositionsOnRotate()
        {
            vScale = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(120, 120));

            Fish.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f);
            vLocation = new Vector2(200, 200);


            // The frame is 130 against the body's 120, so a 5-unit border shows on each side
            // before rotation scaling.
            FramevScale = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(130, 130));
        }
    }
}
