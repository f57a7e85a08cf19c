/*
 * Shows one countdown message, which is "FISH!" for index 0 and the index number for any other
 * message. After a staggered pause it slides in from the right, holds for 0.4 s once centred, and
 * then slides off to the left. Its update returns true only once the message has fully left. Its
 * position is fixed at (512, 320) and its scale is rotation-matched.
 */
using System;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.RetryCountDown
{
    class CDownMessage:GameObject
    {
        LerpHandler_Float lerper;
        float HoldTime;
        bool IsLerpingOff;
        string ID;
        float PauseDelay;

        public CDownMessage(int Index)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1f, 0f, 3f, false);
             ID = ""+ Index;

             if (Index == 0)
             {
                 ID = "FISH!";
             }

             // The pause is (3 − Index) × 0.6 s. Index 3 appears at once, then 2 after 0.6 s, 1
             // after 1.2 s and "FISH!" after 1.8 s.
             PauseDelay = 3 - Index;
             PauseDelay *= 0.6f;
        }

        public bool UpdateCDownMessage(float DeltaTime)
        {
            if (PauseDelay > 0f)
            {
                PauseDelay -= DeltaTime;
            }
            else
            {


                lerper.UpdateLerpHandler(DeltaTime);

                if (!IsLerpingOff)
                {
                    // The hold only starts when the value exactly equals the target.
                    if (lerper.Value == lerper.TargetValue)
                    {
                        HoldTime += DeltaTime;

                        if (HoldTime > 0.4f)
                        {
                            IsLerpingOff = true;
                            lerper.SetLerp(true, 0f, -1f, 3f, true);
                        }
                    }
                }
                else
                {
                    // Once the slide-off has ended, this returns true on every frame.
                    return lerper.Value == lerper.TargetValue;
                }
            }
            return false;
        }

        public void DrawCDownMessage()
        {
            if (PauseDelay <= 0f)
            {
                // The X offset is 1024 times the value. A value of 1 starts the text off to the
                // right, 0 centres it at 512, and −1 moves it off to the left.
                TextFunctions.DrawJustifiedText(ID, scale, vLocation + new Vector2(1024f * lerper.Value, 0f),
                  GetColour(),
                  fAlpha,
                 AssetContainer.ArcadeFont, AssetContainer.pointspritebatch, false, false);
            }
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(6f, false);
            vLocation = new Vector2(512f, 320f);
        }
    }
}
