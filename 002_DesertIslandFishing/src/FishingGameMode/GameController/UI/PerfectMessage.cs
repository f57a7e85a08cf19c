/*
 * Shows the perfect text with a pop-in scale, holds it, then slides it off to the left. The pop
 * lerper runs on every update from the start. The slide waits until MessageDelay, one second by
 * default, has counted down, and BiteMessage can zero that delay to start the slide at once.
 */
using Microsoft.Xna.Framework;
using System;

using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.GameController.UI
{
    class PerfectMessage:GameObject
    {
        private LerpHandler_Float lerper;
        
        private SEngine.Lerp.PopLerper pop;

        private string Text;
        
        public float MessageDelay;

        public PerfectMessage()
        {
            Text = SEngine.Localization.Localization.GetText(16).ToUpper();
            vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, 250f);

            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0f, 1f, 3f, false);

            SetPositionsOnRotate();

            // The pop's current value multiplies the text scale at draw time.
            pop = new SEngine.Lerp.PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
            // Tinted pale yellow.
            SetAllColours(new Vector3(1f, 1f, 0.5f));

            MessageDelay = 1f;
        }

        public void UpdatePerfectMessage(float DeltaTime)
        {
            pop.OnUpdate(DeltaTime);
            
            if (MessageDelay > 0f)
            {
                MessageDelay -= DeltaTime;
                return;
            }

            lerper.UpdateLerpHandler(DeltaTime);

        }

        public void DrawPerfectMessage()
        {


            // Drawn until the slide lerp reaches 1, shifted left by up to 1024 units.
            if (lerper.Value < 1f)
            {

                TextFunctions.DrawJustifiedText(Text, scale*pop.CurrentValue,
                    vLocation + new Vector2(lerper.Value * -1024f, 0f), GetColour(), fAlpha, AssetContainer.ArcadeFont,
                    AssetContainer.pointspritebatchTop);
            }

        }

        public void SetPositionsOnRotate()
        {
            // Base scale is 3; otherwise it is set up like the bite text.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f);

            if (Orientation.IsLandscape == true)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
        }

    }
}
