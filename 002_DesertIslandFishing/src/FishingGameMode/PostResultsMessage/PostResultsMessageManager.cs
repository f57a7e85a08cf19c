/*
 * Shows a localized two-part message in a tutorial-style text box after the results. It slides
 * down from 500 units above into place. A confirm or tap first finishes the text, and a later one
 * starts the slide back up. Update returns true once that exit slide has reached its target.
 */
using System;
using SEngine;
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework;
using SEngine.Localization;

namespace DesertIslandFishing.FishingGameMode.PostResultsMessage
{
    class PostResultsMessageManager
    {
        TutorialRenderer renderer;
        Vector2 Position;
        bool Exiting;
        LerpHandler_Float lerper;


        public PostResultsMessageManager()
        {
            Exiting = false;
            // Both localized strings are upper-cased and joined with "~~~" before being handed to
            // the renderer.
            string test = Localization.GetText(1750).ToUpper() + "~~~" + 
                Localization.GetText(1751).ToUpper();

            renderer = new TutorialRenderer(test,true);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -500f, 0f, 3f, false);


            SetPositionsOnRotate();
        }

        public bool UpdatwPostResultsMessageManager(float DeltaTime,Player player)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            lerper.UpdateLerpHandler(DeltaTime);

            // Input is only read once the slide-in has landed exactly on 0.
            if (lerper.Value == 0f)
            {
                if (player.inputmap.ConfirmPressed || 
                    player.player.touchinput.MultiTouchTapArray[0].X > 0f)
                {
                    // The first press completes the text. Only a press that finds it already
                    // complete starts the exit, and the Exiting flag keeps the exit lerp from
                    // restarting.
                    if (renderer.TryToComplete_ReturnTrueIfAlradyComplete())
                    {
                        if (!Exiting)
                        {
                            Exiting = true;
                            lerper.SetLerp(false, 0f, -500f, 3f, true);
                        }                      
                    }
                }
            }

            renderer.UpdateTutorialRenderer(DeltaTime);

            // Returns true once the exit slide is at its -500 target. Before any exit the lerp
            // target is 0, but Exiting keeps that from counting.
            if (Exiting && lerper.Value == lerper.TargetValue)
            {
                return true;
            }

            return false;
        }

        public void DrawPostResultsMessageManager()
        {
            renderer.DrawTutorialRenderer(Position + new Vector2(0f,lerper.Value));
        }

        void SetPositionsOnRotate()
        {
            renderer.SetPositionsOnRotate();

            if (Orientation.IsLandscape)
            {
                // Both orientations use the same position (100,200); only the renderer's own
                // layout changes.
                Position = new Vector2(100f, 200f);
            }
            else {
                Position = new Vector2(100f,200f);
            }
        }

    }
}
