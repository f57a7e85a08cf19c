/*
 * Draws a fixed "TOO HARD!" label at (512, 300), with a pop scale animation that restarts whenever
 * the green state switches on. UpdateTooHardText must be called every frame to advance the pop.
 * SetPositionsOnRotate sets the base scale and the location.
 */
using System.Linq;
using SEngine;
using Microsoft.Xna.Framework;

using SEngine.Localization;
using SEngine.Rendering;
using SEngine.Lerp;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame.CastingBar
{
    class TooHardText : GameObject
    {

        PopLerper poplerper;

        string TextToWrite;

        bool IsOnGreen;
        public TooHardText()
        {

            IsOnGreen = false;

            //  SetLerp ( start  from,  mid_top_value ,  endat_value, time_in,  time_out,  delay_before_exit, OnReachedEndThisFrame) 
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);

            TextToWrite = "TOO HARD!";
        }

        public void DeactivateTooHard()
        {
        }

        public void UpdateTooHardText(float DeltaTime, bool _IsOnGreen)
        {
            // Only a change to true rebuilds the lerper, which makes the pop start again from 0. A
            // change to false keeps the current animation running.
            if(IsOnGreen != _IsOnGreen)
            {
                IsOnGreen = _IsOnGreen;
                if(IsOnGreen == true)
                {

                    poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
                }
            }

                poplerper.OnUpdate(DeltaTime);
        }

        public void DrawTooHardText()
        {
                // The label is drawn whenever this method is called, whatever the green state; its
                // scale is the base scale times the current pop value.
                TextFunctions.DrawJustifiedText(TextToWrite, base.scale * this.poplerper.CurrentValue, this.vLocation, base.GetColour(), fAlpha, AssetContainer.ArcadeFont, AssetContainer.pointspritebatchTop, false, false);
        }

        public void SetPositionsOnRotate()
        {
            // The base scale of 2 is adjusted for the current orientation.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2f, false);

            vLocation = new Vector2(512f, 300f);
        }
    }
}
