/*
 * Shows a small framed icon of the fish being caught, bobbing on a sine oscillator, which slides
 * down from above the screen and can be slid back up. MiniFishManager owns the icon and its
 * vertical lerp. It only activates once the TinderCardIntro tutorial has been completed; otherwise
 * it stays inert and builds nothing. MFishFrame draws a grey FrameMiddle behind its border and
 * passes its scale down to it. Unseen fish are drawn as a dark silhouette.
 */
using SEngine;
using SEngine.Objects;
using Microsoft.Xna.Framework;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.MiniFishSwipe
{
    class FrameMiddle : GameObject
    {
        public FrameMiddle()
        {
            DrawRect = new Rectangle(869, 524, 64, 64);
            this.SetAlpha(0.8f);
            this.SetAllColours(0.3f, 0.3f, 0.3f);
            this.SetDrawOriginToCentre();
        }

        public void UpdateFrameMiddle()
        {

        }

        /// <summary>
        /// Drawn from the banner sheet, the same texture as the outer frame.
        /// </summary>
        public void DrawFrameMiddle(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.BannerSheet, Offset);
        }

        public void SetPositionsOnRotate(float _Scale)
        {
            scale = _Scale;
        }
    }

    class MFishFrame : GameObject
    {
        FrameMiddle framemiddle;

        public MFishFrame()
        {
            DrawRect = new Rectangle(954, 452, 70, 70);
            SetDrawOriginToCentre();
            framemiddle = new FrameMiddle();
        }
        public void UpdateMFishFrame()
        {

        }
        public void DrawMFishFrame(Vector2 Offset)
        {
            // The middle goes first so the frame border is drawn over it.
            framemiddle.DrawFrameMiddle(Offset);
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.BannerSheet, Offset);
        }

        public void SetPositionsOfRotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(2f);

            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }

            // The middle copies the frame's final scale, so both stay the same size in either
            // orientation.
            framemiddle.SetPositionsOnRotate(scale);
        }
    }

    class MiniFishIcon
    {
        SimpleFishIcon fishicon;

        MFishFrame MfishFrame;

        DualSinOscillator sinsocillator;
        /// <summary>
        /// Zero until SetPositionsOnRotate runs; until then the fish is drawn without any bobbing.
        /// In landscape the bobbing is scaled by the Steam factor like the icon itself.
        /// </summary>
        Vector2 OscialtionMult;
        public MiniFishIcon(FishingGameMode.GameController.CatchingMechanic.CatchCalculator.FishDrop fish, Player player)
        {
            fishicon = new SimpleFishIcon(player, fish.fish.THisFishIndex);
            MfishFrame = new MFishFrame();

            // Two random values in 0.2–0.8 and two whole numbers, each 3 or 4, because Next's
            // upper bound is exclusive. This gives each icon its own motion.
            sinsocillator = new DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.8f, Game1.Rnd), MathStuff.getRandomFloat(0.2f, 0.8f, Game1.Rnd),
                (float)Game1.Rnd.Next(3, 5), (float)Game1.Rnd.Next(3, 5));     
        }

        public void UpdateMiniFishIcon(float DeltaTime)
        {
            sinsocillator.UpdateDualSinOscillator(DeltaTime);
        }

        public void DrawMiniFishIcon(Vector2 Offset)
        {
            MfishFrame.DrawMFishFrame(Offset);

            fishicon.DrawSimpleFishIcon(Offset + sinsocillator.CurrentOffset* OscialtionMult);
        }

        public void SetPositionsOnRotate(Player player)
        {
            OscialtionMult = Vector2.One;

            if (Orientation.IsLandscape)
            {
                OscialtionMult *= FlagSettings.ScaleFactorForSteam;
            }

            MfishFrame.SetPositionsOfRotate();

            fishicon.SetPositionsORotate();
        }

    }

    class SimpleFishIcon : GameObject
    {
        public SimpleFishIcon(Player player, int FishIndex)
        {
            DrawRect = player.fishdata.fish[FishIndex].IconRect;
            SetDrawOriginToCentre();

            // A fish never caught before is tinted black at 0.9 alpha, so only its outline shows.
            if (!player.collection.collectionentries[FishIndex].HasBeenCaughtAtLeastOnce())
            {
                this.SetAllColours(0f, 0f, 0f);
                this.SetAlpha(0.9f);
            }
        }

        public void DrawSimpleFishIcon(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, Offset);
        }

        public void SetPositionsORotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(2f);

            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }



    class MiniFishManager
    {
        MiniFishIcon minifishicon;
        LerpHandler_Float lerper;

        bool Active;

        Vector2 Position;

        public MiniFishManager(FishingGameMode.GameController.CatchingMechanic.CatchCalculator.FishDrop fish, Player player)
        {

            // Without the completed tutorial the lerper and icon stay null, and every other method
            // is guarded by Active.
            if (!player.stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.TinderCardIntro))
            {
                Active = false;              

                return;
            }

            Active = true;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1f, 0f, 1f, false);
            minifishicon = new MiniFishIcon(fish, player);

            SetPositionsOnRotate(player);

        }

        /// <summary>
        /// The target check means repeated calls do not restart a slide-out that is already under
        /// way.
        /// </summary>
        public void Deactivate()
        {
            if (Active && lerper.TargetValue != -1f)
            {
                lerper.SetLerp(false, 0f, -1f, 1f, true);
            }
        }

        public void UpdateMiniFishManager(float DeltaTime, Player player)
        {
            if (Active)
            {
                if (Orientation.RotationFlippedThisFrame)
                {
                    SetPositionsOnRotate(player);
                }

                minifishicon.UpdateMiniFishIcon(DeltaTime);
                lerper.UpdateLerpHandler(DeltaTime);
            }

        }


        public void DrawMiniFishManager()
        {
            if (Active)
            {
                // A lerp value of -1 draws the icon 512 units above Position (512,100), off the
                // top of the screen. At 0 it sits at Position.
                Vector2 _Offset = Position + new Vector2(0f, lerper.Value * 512f);

                minifishicon.DrawMiniFishIcon(_Offset);
            }

        }

        public void SetPositionsOnRotate(Player player)
        {
            if (Active)
            {
                minifishicon.SetPositionsOnRotate(player);
                Position = new Vector2(512f, 100f);
            }

        }
    }
}
