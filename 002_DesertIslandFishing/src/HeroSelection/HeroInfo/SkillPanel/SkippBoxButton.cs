/*
 * Draws a skip button as a white pixel stretched to VScale from a bottom-centre origin, with an
 * uppercase localized label. When a controller has it selected, a black frame is drawn behind it.
 * Its height comes from GetHeightForButton, which the skill box also uses to leave room for it.
 * The button is green and pulses its alpha when usable, and is grey otherwise.
 * SetPositionsOnRotater sets all the sizes and must run before drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using Localization = SEngine.Localization;

namespace DesertIslandFishing.HeroSelection.HeroInfo.SkillPanel
{
    class SkippBoxButton
        : GameObject
    {
        Vector2 VScale;
        bool HasSomeBooks;
        string TextToWrite;
        GameObject TextObject;
        public bool ControllerSelected;
        Vector2 SelectedScale;
        GameObject ControllerSelectedFrame;
        internal static float GetHeightForButton()
        {
            // The height is 50 in landscape; in portrait it is converted through the orientation
            // helper for vertical spacing.
            float h = 50;
            if (!Orientation.IsLandscape)
            {
                h = OrientationMath.GetVerticalBetweenObjects(h);
            }
            return h;
        }
        public SkippBoxButton(bool canUse)
        {
            this.DrawRect = Game1.WHitePixelRect;
            this.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            HasSomeBooks = canUse;
            if (canUse)
            {
                SetAllColours(0.4f, 0.9f, 0.2f);
            }
            else
            {
                SetAllColours(0.3f, 0.3f, 0.3f);
            }
            TextToWrite = Localization.Localization.GetText(1464);
            TextToWrite = TextToWrite.ToUpper();
            TextObject =new GameObject();

            ControllerSelectedFrame = new GameObject();
            ControllerSelectedFrame.DrawRect = Game1.WHitePixelRect;

            ControllerSelectedFrame.SetDrawOriginToPoint(DrawOriginPosition.BottomCentre);
            ControllerSelectedFrame.SetAllColours(0f,0f,0f);
        }

        public void SelectWithController(bool Select)
        {
            // Colours change only when the selection actually flips, so repeated calls with the
            // same value do nothing.
            if (ControllerSelected != Select)
            {
                ControllerSelected = Select;
                if (ControllerSelected)
                {
                    SetAllColours(0.5f, 0.5f, 0.5f);
                }
                else
                {
                    SetAllColours(0.3f, 0.3f, 0.3f);
                }
            }
        }
        public void UpdateSkippBoxButton(float DeltaTime)
        {
            if (HasSomeBooks)
            {
                AlphaCycle(0.8f, 1f, 0.5f);
            }
            this.UpdateColours(DeltaTime);
        }
        public void DrawSkippBoxButton(Vector2 ParentPos)
        {
            if (ControllerSelected)
            {
                // The frame is drawn first so the button covers its middle. Its size is VScale
                // plus SelectedScale, and it is shifted down by half of SelectedScale.Y. With the
                // bottom-centre origin, this leaves 1.5 units showing at each side and half of
                // SelectedScale.Y above and below.
                ControllerSelectedFrame.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, ParentPos + vLocation + new Vector2(0, SelectedScale.Y * 0.5f), VScale + SelectedScale);
            }
            base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, ParentPos, VScale);
            SEngine.TextFunctions.DrawJustifiedText(TextToWrite, TextObject.scale, TextObject.vLocation + ParentPos + vLocation, TextObject.GetColour(), TextObject.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

        }

        public void SetPositionsOnRotater(float Width, float VScaleHeight)
        {
            SelectedScale = new Vector2(3, 3 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            this.VScale.X = Width;
            this.VScale.Y = GetHeightForButton();

            vLocation.Y = VScaleHeight * 0.5f;

            TextObject.scale = OrientationMath.GetScaleToMatchRotation(3f, false);
            // Moving up half the button height from the bottom-centre origin places the label's
            // anchor at the button's vertical middle.
            TextObject.vLocation.Y = VScale.Y * -0.5f;
        }
    }
}
