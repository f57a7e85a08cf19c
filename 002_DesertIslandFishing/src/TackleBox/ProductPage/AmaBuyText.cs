/*
 * Draws a line of gray text beside, above or below a button, offset from the button location
 * passed in at draw time. The TPosition given at construction chooses both the style and the
 * placement. NormalLeft draws drop-shadowed text to the left; any other value draws justified text
 * offset vertically, and Above flips it upward. SetPositionsOnRotate sets the scale and offset
 * after each orientation change.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.TackleBox.ProductPage
{
    class AmaBuyText:GameObject
    {
        string TexttODraw;
        TPosition location;
        public AmaBuyText(string TextToWrite, ButtonTypeForAmaz buttontype, TPosition _AllignBelow=TPosition.NormalLeft)
        {
            TexttODraw = TextToWrite;
            SetAllColours(ColourData.AmazoniantextDarkGray);
            location = _AllignBelow;
            
        }
        public void UpdateAmaBuyText()
        {

        }
        public void DrawAmaBuyText(Vector2 Offset_Buttonlocation)
        {
            if(location != TPosition.NormalLeft)
            {
                TextFunctions.DrawJustifiedText(TexttODraw, scale, vLocation + Offset_Buttonlocation, base.GetColour(),
                    fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch,false,false);

            }
            else
            {
                TextFunctions.DrawTextWithDropShadow(TexttODraw, scale, vLocation + Offset_Buttonlocation, base.GetColour(),
                    fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);
            }
        }

        public void SetPositionsOnRotate(float extraScale)
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
            float testering = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2, false);
            vLocation = new Vector2(-26 * testering, -10);

            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
                testering *= FlagSettings.ScaleFactorForSteam;
                vLocation *= FlagSettings.ScaleFactorForSteam;

                // extraScale is applied only when the Steam scale factor is not 1, so at a factor
                // of 1 it has no effect.
                if (FlagSettings.ScaleFactorForSteam != 1)
                {
                    scale *= extraScale;
                    testering *= extraScale;
                    vLocation *= extraScale;
                }
                
            }

            // For positions other than NormalLeft, the offset is replaced outright while the scale
            // set above is kept. With both multipliers at 1, Y is 25 in portrait and 34 in
            // landscape.
            if (location != TPosition.NormalLeft)
            {
                float OffSet = 30;

                if (!Orientation.IsLandscape)
                {
                    OffSet = 3;
                    vLocation = new Vector2(0,25-OffSet + OffSet* Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);
                }
                else
                {
                    vLocation = new Vector2(0,34-OffSet + OffSet* Sengine.ScreenRatioUpwardsMultiplier.Y);
                }
                if (location == TPosition.Above)
                {
                    // Above mirrors the offset, so the text sits the same distance above the
                    // button.
                    vLocation.Y = -vLocation.Y;
                }
            }
        }
    }
}
