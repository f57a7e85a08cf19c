/*
 * Shows a tappable flag sprite for one language and reports when the flag is tapped. The
 * constructor picks the flag's sprite-sheet rectangle from GetFlagRect. English also gets a second
 * flag sprite, drawn over the first, whose alpha keeps cycling. Update counts a tap in two cases:
 * a release tap inside the flag, or a touch that was over the flag last frame and has since
 * lifted. Draw enlarges the flag by 10% while a finger is on it and adds a tick when SetSelected
 * marked it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Options.LanguageSelect
{
    class FlagButton : SEngine.GameObject
    {
        public Language language;

        /// <summary>
        /// This overlay is created only for English; the null check guards every use.
        /// </summary>
        private SEngine.GameObject OtherFlag = null;

        private bool selected = false;
        /// <summary>
        /// Tick is static and shared by all flags, and each new FlagButton replaces it, so only the
        /// last one built keeps its sprite. SetPositionsOnRotate then sets its scale from whichever
        /// flag calls it.
        /// </summary>
        private static SEngine.GameObject Tick;

        /// <summary>
        /// Set in one update and read at the start of the next, this flag lets a lifted finger
        /// count as a tap.
        /// </summary>
        private bool MouseIsOver = false;

        public FlagButton(Language _language)
        {
            language = _language;

            DrawRect = GetFlagRect(language);
            this.SetDrawOriginToCentre();

            if (language == Language.English)
            {
                OtherFlag = new GameObject();
                OtherFlag.DrawRect = new Rectangle(356, 911, 52, 37);
            }

            Tick = new GameObject();
            Tick.DrawRect = new Rectangle(426, 0, 11, 9);
            Tick.SetDrawOriginToCentre();
        }

        public void SetSelected(bool _selected)
        {
            selected = _selected;
        }

        public bool UpdateFlagButton(float DeltaTime, Player player, Vector2 Offset)
        {
            bool returnNow = false;

            if (OtherFlag != null)
            {
                OtherFlag.AlphaCycle(2f, 1f, 0f);
                OtherFlag.UpdateColours(DeltaTime);
            }

            // A negative X marks the first touch slot as empty, so the finger lifted after
            // pressing this flag.
            if (this.MouseIsOver && player.player.touchinput.MultiTouchTouchLocations[0].X < 0)
            {
                this.MouseIsOver = false;
                returnNow = true;
            }

            // Cleared every frame and set again below only if the first touch is still inside the
            // flag.
            this.MouseIsOver = false;

            // A release tap with X of zero or less is treated as no tap.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0 && SEngine.MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
            {
                returnNow = true;
            }

            if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0 && SEngine.MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
            {
                this.MouseIsOver = true;
            }

            return returnNow;
        }

        public void DrawFlagButton(Vector2 Offset)
        {
            float flagscale = 1f;

            if (this.MouseIsOver)
            {
                flagscale = 1.1f;
            }

            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, scale * flagscale, fAlpha);

            if (OtherFlag != null)
            {
                OtherFlag.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, scale * flagscale, OtherFlag.fAlpha);
            }

            if (selected)
            {
                // Because the tick's origin is centred, it lands on the flag's centre.
                Tick.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation);
            }
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(2, false);

            if (OtherFlag != null)
            {
                OtherFlag.scale = scale;
                // Copying the origin keeps the overlay lined up with the base flag at the same
                // location.
                OtherFlag.DrawOrigin = DrawOrigin;
            }

            // The tick is drawn at twice the flag scale.
            Tick.scale = scale * 2;
        }

        private Rectangle GetFlagRect(Language _language)
        {
            // Every branch below, including the default, replaces this placeholder.
            Rectangle returnVal = new Rectangle(0,0,1,1);

            switch (_language)
            {
                case Language.English:
                    returnVal = new Rectangle(356, 949, 52, 37);
                    break;
                case Language.Spanish:
                    returnVal = new Rectangle(356, 987, 52, 37);
                    break;
                case Language.German:
                    returnVal = new Rectangle(381, 603, 52, 37);
                    break;
                case Language.French:
                    returnVal = new Rectangle(381, 565, 52, 37);
                    break;
                case Language.Japanese:
                    returnVal = new Rectangle(539, 634, 52, 37);
                    break;
                case Language.Chinese_Simplified:
                    returnVal = new Rectangle(102, 784, 52, 37);
                    break;
                case Language.Swedish:
                    returnVal = new Rectangle(156, 784, 52, 37);
                    break;
                // Any language not listed uses the same rectangle as Spanish.
                default:
                    returnVal = new Rectangle(356, 987, 52, 37);
                    break;
            }

            return returnVal;
        }

    }
}
