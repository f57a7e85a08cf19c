/*
 * Draws the casting bar's status message: a panel with localised text (too high, too low, great or
 * too hard) and an arrow sprite. UpdateMessageButton moves between these states from the bar's
 * position and reassigns text and sprite regions only when the state changes; the too-hard case is
 * the exception and is reapplied on every call while off green. DrawMessageButton draws either the
 * arrow or the panel and text, and the caller alternates them to make it flash. When built for the
 * too-hard case, it also owns a TooHardText that it updates, draws and repositions alongside
 * itself.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using System;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar.Message
{
    class MessageButton : GameObject
    {
        /// <summary>
        /// Pointer sprite whose rotation shows direction: 0 for too high and pi for too low.
        /// </summary>
        GameObject Arrow;
        /// <summary>
        /// Holds only the text's offset, scale, colour and alpha; no sprite is drawn for it.
        /// </summary>
        GameObject TextItem;


        /// <summary>
        /// Current message, checked before each switch so text and regions are reassigned only when
        /// the state changes.
        /// </summary>
        BarState barstatus;

        string WriteThisText;

        public bool ThisIsTooHard;

        TooHardText toohard;

        public MessageButton(bool _ThisIsTooHard)
        {
            this.ThisIsTooHard = _ThisIsTooHard;


            if (ThisIsTooHard)
            {
                toohard = new TooHardText();
            }

            this.DrawRect = new Rectangle(354, 308, 67, 11);
            this.Arrow = new GameObject();
            this.Arrow.DrawRect = new Rectangle(394, 294, 17, 13);
            this.Arrow.SetDrawOriginToCentre();
            this.TextItem = new GameObject();
            // Starts in the too-high state, which replaces the DrawRect set above.
            SetTooHigh();
        }

        void SetTooHigh()
        {
            this.barstatus = BarState.TooHigh;
            this.Arrow.Rotation = 0;
            this.WriteThisText = SEngine.Localization.Localization.GetText(1624).ToUpper();
            DrawRect = new Rectangle(354, 320, 67, 11);
        }

        public void SetTooHard()
        {
            // Uses its own panel and a narrower arrow region, and re-centres the arrow's origin
            // because the region size changed.
            DrawRect = new Rectangle(474, 40, 67, 11);
            Arrow.DrawRect = new Rectangle(491, 26, 5, 13);
            Arrow.SetDrawOriginToCentre();
            WriteThisText = SEngine.Localization.Localization.GetText(1660).ToUpper();
            barstatus = BarState.TooHard;
        }

        public void UpdateMessageButton(bool _IsTooHigh, bool isongreen, float DeltaTime)
        {
            if (toohard != null)
            {
                toohard.UpdateTooHardText(DeltaTime, isongreen);
            }

            // Being on green takes priority, and the great state has no arrow in
            // DrawMessageButton.
            if (isongreen && this.barstatus != BarState.Great)
            {
                this.barstatus = BarState.Great;
                this.WriteThisText = SEngine.Localization.Localization.GetText(1626).ToUpper();
                DrawRect = new Rectangle(364, 200, 67, 11);
            }

            if (isongreen == false)
            {
                // Too-hard buttons ignore _IsTooHigh and switch to too-hard whenever they are off
                // green, rerunning SetTooHard on each call.
                if (ThisIsTooHard)
                {
                    if (isongreen == false)
                    {
                        SetTooHard();
                    }
                }
                else
                {

                    if (_IsTooHigh && this.barstatus != BarState.TooHigh)
                    {
                        SetTooHigh();
                    }
                    else if (!_IsTooHigh && this.barstatus != BarState.TooLow)
                    {
                        this.barstatus = BarState.TooLow;
                        // Pi radians turns the arrow upside down compared with the too-high state.
                        this.Arrow.Rotation = (float)Math.PI;
                        this.WriteThisText = SEngine.Localization.Localization.GetText(1625).ToUpper();
                        DrawRect = new Rectangle(354, 308, 67, 11);
                    }
                }
            }

        }

        public void DrawMessageButton(Vector2 Offset, bool DrawArrow)
        {

            // The arrow replaces the panel and text while DrawArrow is set, which gives the flash;
            // in the great state the panel is always drawn.
            if (DrawArrow && this.barstatus != BarState.Great)
            {
                this.Arrow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset + this.vLocation);
            }
            else
            {
                this.SetDrawOriginToCentre();
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
                // The text position adds TextItem's offset to the button's location and to the
                // caller's offset.
                TextFunctions.DrawJustifiedText(WriteThisText, this.TextItem.scale, TextItem.vLocation + Offset + this.vLocation, TextItem.GetColour(), TextItem.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            }

            if (toohard != null)
            {
                toohard.DrawTooHardText();
            }
        }

        public void SetPositionsOnRotate()
        {
            // Scales come from OrientationMath so sizes match the current rotation; the arrow uses
            // a larger base than the panel and text.
            this.scale = OrientationMath.GetScaleToMatchRotation(3f);
            this.Arrow.scale = OrientationMath.GetScaleToMatchRotation(4f);
            this.TextItem.scale = OrientationMath.GetScaleToMatchRotation(3f);

            vLocation.X = -115;
            TextItem.vLocation.Y = 3;
            // Landscape shifts the button 125 pixels left; portrait uses 165 scaled by the
            // engine's portrait width multiplier.
            if (Orientation.IsLandscape)
            {
                vLocation.X = -125;
                TextItem.vLocation.Y = 3;
            }
            else
            {
                vLocation.X = -165 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                TextItem.vLocation.Y = 3;
            }


            if (toohard != null)
            {
                toohard.SetPositionsOnRotate();
            }
        }
    }
}
