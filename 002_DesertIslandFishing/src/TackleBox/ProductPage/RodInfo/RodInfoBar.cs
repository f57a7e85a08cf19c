/*
 * Shows a greyed button with light grey text as a label bar; its update does nothing. In landscape
 * SetPositionsOnRotate shrinks the button, flattens it, and nudges it and its text down, and in
 * portrait it uses scale 1. Both orientations first reset the button and text to the origin, so
 * AllignLeft must be called after layout.
 */
using SEngine;
using DesertIslandFishing.GeneralUI;
using Microsoft.Xna.Framework;
using SEngine.Localization;
using SEngine.Rendering;
using TorlaVo;

namespace DesertIslandFishing.TackleBox.ProductPage.RodInfo
{
    class RodInfoBar
    {

        SimpleButton simplebutton;


        public RodInfoBar()
        {
            simplebutton = new SimpleButton(Localization.GetText(1501));

            simplebutton.SetGrey();

            // All three channels at 200 give light grey text against the grey button.
            simplebutton.Text.SetAllColoursfromBytes(200, 200, 200);
        }

        public void UpdateRodInfoBar()
        {

        }

        public void DrawRodInfoBar(Vector2 Offset)
        {
            simplebutton.DrawSimpleButton(Offset);
        }

        public void SetPositionsOnRotate()
        {
            if (Orientation.IsLandscape == true)
            {
                // Landscape uses 0.65 of the product page's extra scale.
                simplebutton.SetPositionsOnRotate(FlagSettings.extraScaleForProductPage * 0.65f);
                simplebutton.vLocation = Vector2.Zero;
                simplebutton.Text.vLocation = Vector2.Zero;
                simplebutton.vLocation.Y += 2.5f * FlagSettings.ScaleFactorForSteam * Sengine.ScreenRatioUpwardsMultiplier.Y;
                // The button's height is cut to 75%, and the text moves down by an eighth of that
                // reduced height.
                simplebutton.vScale.Y *= 0.75f;
                simplebutton.Text.vLocation.Y += (simplebutton.vScale.Y * 0.125f);
            }
            else
            {
                simplebutton.SetPositionsOnRotate(1f);
                simplebutton.vLocation = Vector2.Zero;
                simplebutton.Text.vLocation = Vector2.Zero;
            }
        }

        public void AllignLeft()
        {
            // Moves the button right by half its width, which undoes any earlier AllignLeft only
            // when SetPositionsOnRotate runs again.
            simplebutton.vLocation.X = simplebutton.vScale.X * 0.5f;
        }
    }
}
