/*
 * Draws the shallow-cast tutorial hint on the casting bar: a red translucent box with instruction
 * text, and a down arrow. The static Depth gates the box and text, which appear only once it
 * reaches 5; each new instance resets both statics. The box pulses in alpha until Close starts a
 * fade, and the text is hidden once the alpha falls to 0.4 or less. SetPositionsOnRotate sizes the
 * box, arrow and text for the current orientation.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.TutorialHelper
{
    class TutorialCastRenderer : GameObject
    {
        Vector2 VScale;
        GameObject DownArrow;

        internal static bool IsFucked;
        /// <summary>
        /// Static depth read by both draw methods; each new instance resets it to 0.
        /// </summary>
        internal static int Depth;

        float TextScale;
        Vector2 TextOffset;

        string TextToWrite;

        Vector2 OterPositionForPortrait;

        bool Exiting;

        public TutorialCastRenderer()
            : base()
        {
            Exiting = false;

            this.DrawRect = Game1.WHitePixelRect;
            this.SetAllColours(1, 0, 0);
                
            this.SetDrawOriginToPoint(DrawOriginPosition.TopCentre);
            this.SetAlpha(0.5f);

            this.DownArrow = new GameObject();
            this.DownArrow.DrawRect = new Rectangle(497, 0, 78, 8);
            this.DownArrow.SetDrawOriginToPoint(DrawOriginPosition.Centre);

            IsFucked = false;
            Depth = 0;

            this.TextToWrite = SEngine.Localization.Localization.GetText(TextID.Tutorial_Text_SC).ToUpper();
        }

        internal void UpdateTutorialCastingRenderer()
        {
            if (!Exiting)
            {
               // Pulses alpha only while not exiting, so the pulse does not override the fade
               // started by Close.
               this.AlphaCycle(0.3f, 1f, 0.5f);
            }

            this.UpdateColours(GameFlags.ReferencedDeltaTime);
        }

        internal void Close()
        {
            this.Exiting = true;
            this.SetAlpha(true, 0.3f, 1f, 0f);
        }

        internal void DrawTutorialCastRenderer(Vector2 Offset)
        {
            if (Depth >= 5)
            {                
                //Background
                this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale);
            }
        }

        internal void PostDrawTutorialCastRenderer(Vector2 Offset)
        {
            //Down Arrow
            this.DownArrow.Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Offset + this.vLocation);

            if (Depth >= 5)
            {
                //Top
                float Ex = fAlpha;

                // Alpha is saved and restored around the top-layer draw, so the 0.3 factor dims
                // only that draw and does not compound frame after frame.
                this.fAlpha *= 0.3f;

                this.Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Offset, VScale);

                this.fAlpha = Ex;

                // Ties the text to the box alpha, so the text vanishes partway through the fade.
                if (this.fAlpha > 0.4f)
                {
                    TextFunctions.DrawJustifiedText(this.TextToWrite, TextScale, Offset + vLocation + TextOffset, Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatchTop, true, false);
                }
            }
        }

        internal void SetFucked()
        {
            TutorialCastRenderer.IsFucked = true;
        }

        internal void SetPositionsOnRotate(float Y)
        {
            this.vLocation.Y = Y;

            // Box height is 120 in portrait and 80 in landscape, with width 220, before conversion
            // to the current rotation.
            float y = 120;

            if (Orientation.IsLandscape)
            {
                y = 80;
            }

            VScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(220, y), true, false, true);

            this.DownArrow.scale = OrientationMath.GetScaleToMatchRotation(3f, false);

            this.TextOffset = new Vector2(0, -20f);
            this.TextScale = OrientationMath.GetScaleToMatchRotation(6f, false);

            if (Orientation.IsLandscape)
            {
                OterPositionForPortrait.Y = -Y;
            }
            else
            {
                VScale.X *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                VScale.Y *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
        }
    }
}
