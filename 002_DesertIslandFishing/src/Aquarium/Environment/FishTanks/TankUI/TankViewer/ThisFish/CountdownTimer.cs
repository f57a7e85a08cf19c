/*
 * Shows the text for one slot: a placeholder for an empty slot, the remaining time while a fish
 * earns, or the collect amount once the pack reports it ready. While counting, each update asks
 * the pack again. CanCollect latches: nothing here sets it back to false, so a new timer is needed
 * for the next cycle. VL is the coin amount supplied by the caller.
 */
using System;
using System.Linq;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.ThisFish
{
    class CountdownTimer : SEngine.GameObject
    {
        string DrawThisText;
        bool IsCountdown;


        public bool CanCollect;
        PlayerDir.AquariumState.AquariumPack RefAquariumPack;
        int VL;

        int SubIndex;
        public CountdownTimer(PlayerDir.AquariumState.AquariumPack aquariumpack, int _SubIndex, int FishIndex, int _VL)
        {
            SubIndex = _SubIndex;
            VL = _VL;
            CanCollect = false;

            if (FishIndex < 0)
            {
                IsCountdown = false;
                DrawThisText = SEngine.Localization.Localization.GetText(2040);
            }
            else
            {
                IsCountdown = true;

                // The pack is stored only when there is a fish. SetText runs only for a countdown,
                // so the pack is never read while null.
                RefAquariumPack = aquariumpack;
                // The timer is drawn in the frame it is made, before its first update.
                SetText();
            }
        }



        void SetText()
        {

            if (RefAquariumPack.GetIsReadyToCollect(SubIndex, false))
            {
                // Once ready, CanCollect stops further polling. VL fills the localized template,
                // with "$" in front.
                CanCollect = true;
                DrawThisText = "$" + string.Format(SEngine.Localization.Localization.GetText(1929), VL);
                DrawThisText = DrawThisText.ToUpper();
            }
            else
            {
                DrawThisText = RefAquariumPack.GetTImeRemainingAsString(SubIndex);

                // Text with no H, h or colon is padded into minutes form: "7" becomes "07" and
                // then "0:07", and "42" becomes "0:42".
                if (!DrawThisText.Contains("H") && !DrawThisText.Contains("h") && !DrawThisText.Contains(":"))
                {
                    if (DrawThisText.Count() < 2)
                    {
                        DrawThisText = "0" + DrawThisText;
                    }
                    DrawThisText = "0:" + DrawThisText;
                }

                // The suffix is added after padding, so it does not affect the length check.
                DrawThisText += SEngine.Localization.Localization.GetText(2039);
                SEngine.Time.DateTimeError DTerr;
                // When the time pack isn't active, any error other than TimeUnableToBeResolved
                // replaces the countdown with a waiting message. With that error, the countdown
                // text is kept.
                if (!RefAquariumPack.IsTimePackActive(SubIndex, out DTerr))
                {
                    if (DTerr == SEngine.Time.DateTimeError.TimeUnableToBeResolved)
                    {
                        int Hours, Mins, Secs;
                        RefAquariumPack.GetTimePassedSinceStarting(out Hours, out Mins, out Secs, out DTerr, SubIndex);
                    }
                    else if (DTerr == SEngine.Time.DateTimeError.TimeUnableToBeResolved)
                    {
                        DrawThisText = "CLOCK inconsistency FOUND".ToUpper();
                    }
                    else
                    {
                        DrawThisText = "WAITING FOR SERVER";
                    }
                }
            }
        }



        public void UpdateCountdownTimer()
        {
            if (IsCountdown && !CanCollect)
            {
                SetText();
            }
        }

        public void DrawCountdownTimer(Microsoft.Xna.Framework.Vector2 Offset)
        {
            SEngine.TextFunctions.DrawTextWithDropShadow(DrawThisText, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }

        public void SetPositionsOnRotate()
        {
            SetAllColours(.2f, .2f, .2f);
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3);
            vLocation.X = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(80);
            vLocation.Y = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(-6);

            // In landscape the scaled Y offset is doubled; for example, a scaled -6 becomes -12.
            if (SEngine.Orientation.IsLandscape)
            {
                vLocation.Y *= 2;
            }
        }
    }
}
