/*
 * Shows the bite text and slides it off to the left, optionally with a PerfectMessage running
 * alongside. The text stays still for one second, counted by MessageDelay from zero. The lerp then
 * moves it left by up to 1024 units, and it stops drawing once the lerp reaches 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DesertIslandFishing.FishingGameMode.GameController.UI;
using DesertIslandFishing.Tutorials;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.GameController.UI
{
    class BiteMessage:GameObject
    {
        private LerpHandler_Float lerper;
        private string Text;

        private float MessageDelay;

        PerfectMessage perfectmessage;

        public BiteMessage()
        {
            Text = SEngine.Localization.Localization.GetText(14);
            vLocation = new Vector2(512f, 350f);

            lerper = new LerpHandler_Float();

            lerper.SetLerp(true, 0f, 1f, 3f, false);

            SetPositionsOnRotate();

        }

         /// <summary>
         /// Replaces any earlier PerfectMessage with a new one.
         /// </summary>
         public void Perfect()
        {
            perfectmessage = new PerfectMessage();

        }

        /// <summary>
        /// Pushing MessageDelay past the one-second threshold makes the slide start on the next
        /// update; zeroing the perfect message's delay does the same for it.
        /// </summary>
        public void ExitNowIfNotAlready()
        {
            MessageDelay = 100f;

            if(perfectmessage!=null)
            {
                perfectmessage.MessageDelay = 0f;
            }
        }

        public void UpdateBiteMessage(float DeltaTime)
        {
            // During a tutorial, the frame's own delta is replaced by
            // GameFlags.ReferencedDeltaTime.
            if(TutorialManager.activeTutorial !=TutorialType.None)
            {
                DeltaTime = GameFlags.ReferencedDeltaTime;
            }
            
            MessageDelay += DeltaTime;
            if (MessageDelay > 1f)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }

            if(perfectmessage!=null)
            {
                perfectmessage.UpdatePerfectMessage(DeltaTime);
            }


        }

        public void DrawBiteMessage()
        {


            if (lerper.Value < 1f)
            {

                TextFunctions.DrawJustifiedText(Text, scale,
                    vLocation + new Vector2(lerper.Value * -1024f, 0f), GetColour(), fAlpha, AssetContainer.ArcadeFont,
                    AssetContainer.pointspritebatchTop);
            }

            if(perfectmessage!=null)
            {
                perfectmessage.DrawPerfectMessage();
            }

        }

        public void SetPositionsOnRotate()
        {
            // Base text scale is 4, adjusted for rotation and, in landscape, by the Steam scale
            // factor.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(4f);

            if (Orientation.IsLandscape == true)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
        }

    }
}
