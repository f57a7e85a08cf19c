/*
 * Wraps a localized button for exchanging a completed set: blue with pulsing text when trading is
 * allowed, grey otherwise. UpdateExchangeButton reports a press whatever the state, leaving the
 * caller to refuse it through FlashRed. It also steps a tutorial arrow when one exists.
 * SetPositionsOnRotate places the button at a fixed fraction of the reference screen width and
 * centres it vertically on the frame, using the values the summary manager passes in.
 */
using SEngine;
using SEngine.Text;
using SEngine.Objects;
using DesertIslandFishing.GeneralUI;
using SEngine.Rendering;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

using DesertIslandFishing.Tutorials;

namespace DesertIslandFishing.Journal.DetailView.TradeSummary
{
    class ExchangeButton : GameObject
    {
        SimpleButton button;
        bool CanBeTraded;
        /// <summary>
        /// Created only when the set-complete tutorial is active at construction. Otherwise it
        /// stays null, and every use checks for that.
        /// </summary>
        TutorialArrow tutorialarrow;
        Vector2 ArrowOffset;
        public ExchangeButton(bool _CanBeTraded)
        {
            CanBeTraded = _CanBeTraded;

            button = new SimpleButton(SEngine.Localization.Localization.GetText(1330));
            DrawRect = Game1.WHitePixelRect;
            if (CanBeTraded)
            {
                button.SetBlue();
            }
            else
            {
                button.SetGrey();
            }


            SetAllColours(0f, 0f, 0f);
            SetDrawOriginToCentre();

            if (TutorialManager.activeTutorial == TutorialType.LevelUp_SetComplete)
            {
                tutorialarrow = new TutorialArrow(true, false);
            }
        }

        public void FlashRed()
        {
            button.FlashRed();
        }
        public bool UpdateExchangeButton(Vector2 Offset,Player player,float DeltaTime)
        {
            bool result = false;

            if (button.UpdateSimpleButton(player, Offset + vLocation, true))
            {
                result = true;
            }
            if (CanBeTraded)
            {
                // Switches the text colour with the fast flashing alpha, so the label pulses.
                if (FlashingAlpha.Fast.fAlpha > 0.5f)
                {
                    button.Text.SetAllColours(0.5f, 0.6f, 1);
                }
                else
                {
                    button.Text.SetAllColours(1f, 1f, 1f);
                }
            }

            if (tutorialarrow != null)
                tutorialarrow.UpdateTutorialArrow(DeltaTime);

            return result;
        }
        public void DrawExchangeButton(Vector2 Offset)
        {
            button.DrawSimpleButton(Offset + vLocation);

            if(tutorialarrow != null)
            tutorialarrow.DrawTutorialArrow(vLocation + ArrowOffset + Offset, false, AssetContainer.pointspritebatch);
        }
        public void SetPositionsOnRotate(float VPos, float HalfHeight)
        {
            scale = OrientationMath.GetScaleToMatchRotation(40, false);

            if (!Orientation.IsLandscape)
            {
                // Y is the frame's bottom less half the frame's height, which is the frame's
                // vertical middle.
                vLocation = new Vector2(0.71777344f * Sengine.ReferenceScreenRes.X, VPos - HalfHeight);
            }
            else
            {
                vLocation = new Vector2(0.78125f * Sengine.ReferenceScreenRes.X, VPos - HalfHeight);
                scale *= FlagSettings.ScaleFactorForSteam;
            }

            if (tutorialarrow != null)
            {
                ArrowOffset = new Vector2(-100, 0);
                if (!Orientation.IsLandscape)
                {
                    // Portrait pulls the arrow 140 left, scaled by the portrait multiplier.
                    // Landscape uses a flat 100.
                    ArrowOffset.X = -(40+100) * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
                }
                tutorialarrow.SetPositionsOnRotate(4);
            }

            button.SetPositionsOnRotate(1f);
        }
  
    }
}
