/*
 * Fades in a three-part title logo, two text images over a frame, all drawn around (512, 250) in
 * reference units. After StartLogo, each update advances a timer: at 1 s the DesertText fades in,
 * at 2 s the IslandFishingText, and at 3 s the frame fades in while both texts start a one-second
 * colour change. BeginExit doubles the update speed and hurries all three toward full alpha. The
 * real fade-out starts only once the frame and the IslandFishingText are shown, the black bars are
 * exiting and the camera zoom is near its default. CanExit reports true once all three have faded
 * out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.StartScreen.Logo
{
    class LogoGFXManager
    {
        FrameBG framebg;
        IslandFishingText IslandFishingtext;
        DesertText deserttext;
        Vector2 Position;

        /// <summary>
        /// EventIndex steps from 0 to 3 so each timed event fires once and in order.
        /// </summary>
        int EventIndex;
        float Timer;
        bool Going, Exiting;
        /// <summary>
        /// Set by BeginExit and not cleared anywhere in this class, so the exit checks run on every
        /// update after it.
        /// </summary>
        bool TryngToExit;

        public LogoGFXManager()
        {
            Going = false;
            framebg = new FrameBG();
            IslandFishingtext = new IslandFishingText();
            deserttext = new DesertText();

            Position = new Vector2(512, 250);
            // Called here so the three parts have their scales before the first draw.
            SetPositionsOnRotate();
        }
        public void BeginExit()
        {
            TryngToExit = true;
            framebg.AccelerateExit();
            deserttext.AccelerateExit();
            IslandFishingtext.AccelerateExit();
        }
        /// <summary>
        /// Runs at most once, guarded by Exiting. The frame fades over 1 s and the texts over 1.5 s
        /// of doubled time, which is 0.5 s and 0.75 s in real time.
        /// </summary>
        void Exit()
        {
            if (Exiting == false)
            {
                Exiting = true;
                framebg.Exit(1);
                deserttext.Exit(1.5f);
                IslandFishingtext.Exit(1.5f);
            }
        }
        public void StartLogo()
        {
            Going = true;
        }
        /// <summary>
        /// True only when each of the three parts has alpha of zero or below.
        /// </summary>
        public bool CanExit()
        {
            bool ReturnBool = true;
            if (framebg.fAlpha > 0)
            {
                ReturnBool = false;
            }
            if (deserttext.fAlpha > 0)
            {
                ReturnBool = false;
            }
            if (IslandFishingtext.fAlpha > 0)
            {
                ReturnBool = false;
            }

            return ReturnBool;
        }        
        public void UpdateLogoManager(float DeltaTime, BlackBars blackbars)
        {
            if (TryngToExit == true)
            {
                // The doubled DeltaTime also advances Timer, so the remaining timed events arrive
                // twice as fast too.
                DeltaTime *= 2; //speed it up            

                if (framebg.CanExit() && IslandFishingtext._CanExit() && blackbars.CanExit())
                {
                    // The fade-out waits until the world zoom Z is less than 0.03 above the
                    // default camera zoom.
                    if (Sengine.WorldOriginandScale.Z < (FishingCameraManager.GetDefaultZoom() + 0.03f))
                    {
                        Exit();
                    }
                }
            }
            // Nothing advances before StartLogo, so none of the parts fades until then.
            if (Going == true)
            {
                Timer += (DeltaTime);
                if (Timer > 1 && EventIndex == 0)
                {
                    deserttext.StartScreen(1);
                    EventIndex++;
                }

                if (Timer > 2 && EventIndex == 1)
                {
                    IslandFishingtext.StartScreen(1);
                    EventIndex++;
                }
                if (Timer > 3 && EventIndex == 2)
                {
                    framebg.StartScreen(1);
                    // Along with the frame, both texts begin a one-second colour transition
                    // through SetColours.
                    IslandFishingtext.DoCOlour(1);
                    deserttext.DoCOlour(1);
                    EventIndex++;
                }


                framebg.UpdateFrameBG(DeltaTime);
                deserttext.UpdateDesertText(DeltaTime);
                IslandFishingtext.UpdateIslandFishingText(DeltaTime);

            }
        }
        public void DrawLogoManager()
        {
            framebg.DrawFrameBG(Position);
            IslandFishingtext.DrawIslandFishingText(Position);
            deserttext.DrawDesertText(Position);
        }
        public void SetPositionsOnRotate()
        {
            // Portrait uses 1.5 (3 in low res) times the width reduction multiplier. Landscape
            // replaces this with 1.0 (3 in low res) times the Y ratio multiplier, so a landscape
            // multiplier of 0.8 gives 0.8.
            float ScaleFactor = 1.5f;
            if (StartScreenManager.UseLowRes == true)
            {
                ScaleFactor = 1.5f * 2;
            }

            //For height alone which is constant
            ScaleFactor *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            //For landscape

            if (Orientation.IsLandscape == true)
            {
                ScaleFactor = 1.0f;
                if (StartScreenManager.UseLowRes == true)
                {
                    ScaleFactor = 1.5f * 2;
                }
                ScaleFactor *= Sengine.ScreenRationReductionMultiplier.Y;
            }

            framebg.SetPositionsOnRotate(ScaleFactor);
            IslandFishingtext.SetPositionsOnRotate(ScaleFactor);
            deserttext.SetPositionsOnRotate(ScaleFactor);
        }

    }

    /// <summary>
    /// Small text image drawn with its origin 66 pixels down (27 in low res), so it sits above the
    /// shared logo position. It starts fully transparent and grey.
    /// </summary>
    class DesertText : SEngine.GameObject
    {
        bool Exiting;
        public DesertText()
        {
            DrawRect = new Rectangle(0, 672, 88, 11);
            SetDrawOriginToCentre();
            DrawOrigin.Y = 66;
            SetAlpha(0);
            SetAllColours(0.3f, 0.3f, 0.3f);


            if (StartScreenManager.UseLowRes == true)
            {                
                DrawRect = new Rectangle(245, 99, 38, 5);
                SetDrawOriginToCentre();
                DrawOrigin.Y = 27;
            }
        }
        public void AccelerateExit()
        {
            if (Exiting == false)
            {
                // Starts a one-second fade to full alpha unless one is already heading to 1 over a
                // second or less, so a faster fade-in in progress is kept.
                if (fTargetAlpha != 1 || fAlphaTransitionTime > 1)
                {
                    SetAlpha(true, 1, 0, 1);
                }
            }
        }
        public void Exit(float TimeForAlpha)
        {
            Exiting = true;
            SetAlpha(true, TimeForAlpha, 0, 0);
        }
        public void DoCOlour(float TimeForAlpha)
        {
            SetColours(true, TimeForAlpha, 0, 0, 0, 1, 1, 1);
        }
        public void StartScreen(float TimeForAlpha)
        {
            SetAlpha(true, TimeForAlpha, 0, 1);
        }
        public void UpdateDesertText(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }
        public void DrawDesertText(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatchTop,AssetContainer.SpriteSheet, Offset);
        }
        public void SetPositionsOnRotate(float baseScale)
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(baseScale);
        }
    }
    /// <summary>
    /// The frame behind the logo texts. Started makes its fade-in happen once, whether it is
    /// triggered by the timed sequence or by AccelerateExit.
    /// </summary>
    class FrameBG : SEngine.GameObject
    {
        bool Started;
        public bool IsGoingFaster;
        public FrameBG()
        {
            DrawRect = new Rectangle(0, 489, 380, 182);
            SetDrawOriginToCentre();
            SetAlpha(0);            

            if (StartScreenManager.UseLowRes == true)
            {
                DrawRect = new Rectangle(191, 0, 150, 72);
                SetDrawOriginToCentre();
            }
            Started = false;
        }
        public void AccelerateExit()
        {
            IsGoingFaster = true;

            if (Started == false)
            {
                Started = true;
                SetAlpha(true, 1, 0, 1);
            }
        }
        public bool CanExit()
        {
            // The frame counts as shown once its alpha passes 0.9.
            return fAlpha > 0.9f;
        }
        public void Exit(float TimeForAlpha)
        {
            SetAlpha(true, TimeForAlpha, 0, 0);
        }
        public void StartScreen(float TimeForAlpha)
        {
            if (Started == false)
            {
                SetAlpha(true, TimeForAlpha, 0, 1);
                Started = true;
            }
        }
        public void UpdateFrameBG(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }
        public void DrawFrameBG(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Offset);
        }
        public void SetPositionsOnRotate(float baseScale)
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(baseScale);
        }
    }
    /// <summary>
    /// CanExit latches true on the first update where alpha is exactly 1. After that, StartScreen
    /// no longer restarts the fade-in.
    /// </summary>
    class IslandFishingText : SEngine.GameObject
    {
        bool Exiting;
        bool CanExit;

        public IslandFishingText()
        {
            DrawRect = new Rectangle(0, 684, 340, 75);
            SetDrawOriginToCentre();
            scale = 2;

            SetDrawOriginToCentre();
            DrawOrigin.Y += 3; //For low def purposes
            
            SetAlpha(0);
            SetAllColours(0.3f, 0.3f, 0.3f);


            if (StartScreenManager.UseLowRes == true)
            {
                DrawRect = new Rectangle(161, 105, 136, 30);
                SetDrawOriginToCentre();
                DrawOrigin.Y -= 2;
            }
        }
        public void AccelerateExit()
        {
            if (Exiting == false)
            {
                // Same rule as DesertText, a running fade-in of a second or less toward full alpha
                // is left alone.
                if (fTargetAlpha != 1 || fAlphaTransitionTime > 1)
                {
                    SetAlpha(true, 1, 0, 1);
                }
            }
        }
        public bool _CanExit()
        {
            return CanExit;
        }
        public void Exit(float TimeForAlpha)
        {
            Exiting = true;
            SetAlpha(true, TimeForAlpha, 0, 0);
        }
        public void StartScreen(float TimeForAlpha)
        {
            if (CanExit == false)
            {
                SetAlpha(true, TimeForAlpha, 0, 1);
            }
        }
        public void DoCOlour(float TimeForAlpha)
        {
            SetColours(true, TimeForAlpha, 0, 0, 0, 1, 1, 1);
        }
        public void UpdateIslandFishingText(float DeltaTime)
        {
            // Checked before UpdateColours, so the flag is set one update after alpha reaches 1.
            if (CanExit == false && fAlpha == 1)
            {
                CanExit = true;
            }
            UpdateColours(DeltaTime);
        }
        public void DrawIslandFishingText(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Offset);
        }
        public void SetPositionsOnRotate(float baseScale)
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(baseScale);
        }
    }
}
