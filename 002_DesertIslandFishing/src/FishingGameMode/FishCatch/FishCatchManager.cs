/*
 * Positions, fades and rotates the one fish shown on the line during a catch animation, using
 * static state shared by every caller. StartCatch builds the FishObject and stores its special
 * drop and the larger side of its sprite. SetCatchFrame must come after StartCatch, because it
 * uses the fish object without a null check. Each SetCatchFrame call asks HeroData where the fish
 * sits for that catch frame. The offset it stores is read by DrawFish and by GetRodSIzeToHook,
 * which InGameHero adds to the hero position to find the rod end.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using SEngine;
using DesertIslandFishing.Heroes;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.FishingGameMode.FishCatch
{
    class FishCatchManager
    {
        static FishObject fishobject;
        static Vector2 FishOffsetFromRod;
        static bool IsStillInWater;
        static int MaxRect;
        /// <summary>
        /// Kept from StartCatch so that a ditch signalled partway through the animation releases
        /// the fish with the drop it was caught with.
        /// </summary>
        static CatchCalculator.SpecialDrop LastspecialDrop;

        internal static void StartCatch(CatchCalculator.FishDrop fishdrop, int CatchFrame)
        {
            LastspecialDrop = fishdrop.specialdrop;
            fishobject = new FishObject(fishdrop);
            // The larger of the sprite's width and height; SetCatchFrame uses it to choose how
            // slowly the fish fades in.
            MaxRect = MathStuff.MaxInt(fishdrop.fish.DrawRect.Width, fishdrop.fish.DrawRect.Height);
        }
        internal static Vector2 GetRodSIzeToHook()
        {
            return FishOffsetFromRod;
        }
        internal static void SetCatchFrame(int CatchFrame, float ParentScale)
        {
            // Once the fish is lerping to its exit, catch frames no longer move, fade or rotate
            // it.
            if (!fishobject.IsLerpingToExit)
            {
                bool SurfaceWater, FadeIn, DitchFish;
                float FishRotation;
                FishOffsetFromRod = HeroData.GetFishPositionForThisCatchFrame(CatchFrame, out IsStillInWater, out SurfaceWater, out DitchFish, out FishRotation, ParentScale);
                if (DitchFish)
                {
                    ReleaeFish(LastspecialDrop);
                }
                if (IsStillInWater)
                {
                    fishobject.SetAlpha(0f);
                }
                if (SurfaceWater)
                {
                    // Thresholds are checked in rising order, so the last one passed wins. A
                    // MaxRect of 70 passes 40 and 60 but not 120, which gives 0.15.
                    float Transition = 0.06f;
                    if (MaxRect > 40)
                    {
                        Transition = 0.1f;
                    }
                    if (MaxRect > 60)
                    {
                        Transition = 0.15f;
                    }
                    if (MaxRect > 120)
                    {
                        Transition = 0.3f;
                    }
                    fishobject.SetAlpha(false, Transition, 0f, 1f);
                }
                fishobject.Rotation = FishRotation;
            }
        }
        internal static void ReleaeFish(CatchCalculator.SpecialDrop LastspecialDrop)
        {
            fishobject.ReleaeFish(LastspecialDrop);
        }
        internal static void UpdateFishObject(float DeltaTime)
        {
            if (fishobject != null)
            {
                fishobject.UpdateFishObject(DeltaTime);
            }
        }
        internal static void DrawFish(Vector2 vlocationInWorldSpaceOfRod)
        {
            if (fishobject != null)
            {
                fishobject.DrawFishObject(vlocationInWorldSpaceOfRod, FishOffsetFromRod);
            }
        }
    }
}
