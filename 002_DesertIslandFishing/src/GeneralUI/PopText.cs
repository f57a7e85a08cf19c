/*
 * Shows a short text or an image that pops in by scaling with a PopLerper, optionally after a
 * delay. The text constructor keeps an untrimmed copy and a base scale. SetPositionsOnRotate uses
 * these to rebuild the shown string and its scale for the current orientation. The image
 * constructor centres its draw origin on the given sprite rectangle. UpdatePopText uses up the
 * delay before it advances the pop, and neither draw overload draws anything until the delay has
 * run out.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine.Lerp;
using SEngine.Rendering;
using SEngine;


namespace DesertIslandFishing.GeneralUI
{
    class PopText
        :GameObject
    {
        PopLerper poplerp;
        LerpHandler_Float lerper;
        string TextToDraw;
        string BaseTextToDraw;
        float DelayTime;
        bool IsImage;
        Texture2D TextureToDraw;
        float BaseScale;
        public PopText(string TextToPop, float _Scale)
        {
            IsImage = false;
            this.BaseTextToDraw = TextToPop;
            this.TextToDraw = TextToPop;
            poplerp = new PopLerper(0, 1.5f, 1f, 0.4f, 0.2f, 0);
            BaseScale = _Scale;
            scale = _Scale;
        }
        public PopText(Texture2D image, Rectangle _DrawRect, float Scale)
        {
            poplerp = new PopLerper(0, 1.5f, 1f, 0.4f, 0.2f, 0);
            IsImage = true;
            TextureToDraw = image;
            this.DrawRect = _DrawRect;
            this.scale = Scale;
            SetDrawOriginToCentre();
        }

        public void SetDelay(float _DelayTime)
        {
            DelayTime = _DelayTime;
        }
        public float GetDelay()
        {
            return DelayTime;
        }
        public void UpdatePopText(float DeltaTime)
        {
            // While the delay lasts, the pop value is not advanced, so the pop starts from its
            // beginning once the delay ends.
            if (DelayTime > 0)
            {
                DelayTime -= DeltaTime;
                return;
            }
            poplerp.OnUpdate(DeltaTime);
        }
        public void DrawPopText()
        {
            DrawPopText(Vector2.Zero);
        }
        public void DrawPopText(Vector2 Offset)
        {
            if (DelayTime <= 0)
            {
                if (IsImage)
                {
                    base.Draw(AssetContainer.pointspritebatch, TextureToDraw, vLocation + Offset, scale * poplerp.CurrentValue, 0f, true, DrawRect, fAlpha, GetColour());
                }
                else
                {
                    // The pop value multiplies the base scale. Text also takes the third text size
                    // before the asset container adjusts it.
                    float TransScale = scale * poplerp.CurrentValue * AssetContainer.TextScaleThree;
                    TransScale = AssetContainer.RecalculateTextScale(TransScale);
                    TextFunctions.DrawJustifiedText(TextToDraw, TransScale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true, false);
                }
                
            }
        }
        public void SetPositionsOnRotate(float MaxStringLength)
        {
            // Scale is rebuilt from BaseScale rather than the current scale, so repeated rotations
            // do not compound. In portrait it is reduced by the width multiplier times 0.95,
            // unless that multiplier is 1; in landscape it takes the Steam scale factor.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(BaseScale, false);
            if (!Orientation.IsLandscape)
            {
                if (Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant != 1)
                {
                    scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant * 0.95f;
                }
            }
            else
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
            bool TextTrimmed;
            // Trimming always starts from the untrimmed text, so the ".." suffix is added at most
            // once, however often this runs.
            TextToDraw = TextFunctions.TrimString(MaxStringLength, BaseTextToDraw, AssetContainer.springFont, true,out TextTrimmed);
            if (TextTrimmed)
            {
                TextToDraw += "..";
            }
            
        }
    }
}
