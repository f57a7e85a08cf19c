/*
 * Draws a grey box and, once anything has been typed, the code in black with a drop shadow, both
 * shifted 150 up from the given offset. SetPostionsOnRotate sizes the box and the start of the
 * text from a string of nines as long as the limit, so the box does not change size as characters
 * are added.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Friends.FriendCode.Keyboard
{
    /// <summary>
    /// The friend code being typed, in a light box sized for the longest code, centred above the
    /// keys.
    /// </summary>
    class TextDisplayForKeyBoard : GameObject
    {
        GameObject FrameThing;
        Vector2 vScale;
        int MaxCharacters;
        Vector2 ExtraOffsetForText;

        public TextDisplayForKeyBoard(int _MaxCharacters) : base()
        {
            MaxCharacters = _MaxCharacters;

            FrameThing = new GameObject();
            FrameThing.DrawRect = Game1.WHitePixelRect;
            FrameThing.SetDrawOriginToCentre();
            FrameThing.SetAllColours(0.8f, 0.8f, 0.8f);

            // The text is black on the 0.8 grey box.
            SetAllColours(0f, 0f, 0f);
            SetPostionsOnRotate();
        }

        public void DrawTextDisplayForKeyBoard(SpriteBatch pointspritebatch, string CurrentString, Vector2 Offset)
        {
            // Offset is a copy, so moving it up does not affect the caller.
            Offset.Y -= 150;
            FrameThing.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
            if (!string.IsNullOrEmpty(CurrentString))
            {
                TextFunctions.DrawTextWithDropShadow(CurrentString, scale, Offset + vLocation + ExtraOffsetForText, GetColour(), fAlpha, AssetContainer.springFont, pointspritebatch, false);
            }
        }

        public void SetPostionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(6f, false);

            // The measured sample is a run of nines as long as the limit; a 12-character limit,
            // for example, measures twelve nines.
            string FindSizeString = new string('9', MaxCharacters);
            Vector2 BaseScale = SpringFontUtil.MeasureString(FindSizeString, AssetContainer.springFont) * scale;

            // The box is centred on the screen's middle column; the text starts at its left edge.
            FrameThing.vLocation = new Vector2(512f, BaseScale.Y * 0.5f);
            vLocation = new Vector2(512f - BaseScale.X * 0.5f, 0f);

            ExtraOffsetForText = Vector2.Zero;
            if (!Orientation.IsLandscape)
            {
                // Portrait adds a vertical shift to the text only, not to the box.
                ExtraOffsetForText.Y = OrientationMath.GetVerticalBetweenObjects(-20f);
            }

            vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(BaseScale, true, false, true);
            // Pads the box by 10 on each axis, converted for rotation in the same way as the text
            // size.
            vScale += OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(10f), true, false, true);
        }
    }
}
