/*
 * A Decoration is an island sprite whose frame, timing, texture, placement flags and optional
 * complex animator all come from DecorationData for its type. It animates either with the base
 * random pause/repeat system or with a ComplexAnimationPack. It may draw a secondary decoration
 * before itself. Its screen position is the island location plus an offset rescaled for the
 * current rotation. Horizon decorations skip the island offset and place themselves through the
 * draw origin. ComplexAnimationPack is a state machine over numbered animation sets: when a set's
 * loops run out it jumps to a random linked set and writes the frame rect and offsets back into
 * its owning Decoration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Rendering;

namespace DesertIslandFishing.WorldRenderer.Island.Decorations
{
    class Decoration : AnimatedGameObject_RandomPauseRepeat
    {
        Vector2 OffsetFromIsland;
        public Vector2 BaseOffset;
        public bool IsBehindIsland;
        bool IsForWaterHorizon;
        Texture2D texturetouse;

        ComplexAnimationPack complexanimator;
        public Vector2 AnimOffset;
        public Decoration SecondaryDec;
        public Vector2 SecondaryOffset;
        public bool frontPet;

        public Decoration(DecorationName decprationtype)
        {
            float MinFRate = 0f;
            float MaxFRAte = 0f;
            int FrameAmount = 1;
            int RepeatedAfterSecs = 0;
            int PauseAfterLoops = 0;
            float maxsec = 0f;
            float minsec = 0f;

            int VariationOption = 0;

            // GetDecorationDrawData fills every one of these through ref, including vLocation,
            // which is then used as the offset from the island.
            DrawRect = DecorationData.GetDecorationDrawData(decprationtype,ref MinFRate, ref MaxFRAte, ref FrameAmount,ref vLocation, ref RepeatedAfterSecs, ref PauseAfterLoops, ref maxsec, ref minsec, ref IsBehindIsland, ref IsForWaterHorizon, ref VariationOption, ref texturetouse, ref complexanimator);

            if (decprationtype == DecorationName.HermitCrab || decprationtype == DecorationName.HermitCrabShell)
                frontPet = true;
            
        
            // Variation is switched on only when VariationOption is positive, and the option value
            // itself is passed too.
            SetUpAnimation(DrawRect, FrameAmount, false, MinFRate, MaxFRAte, Game1.Rnd, (VariationOption>0), VariationOption);
            scale = SceneData.PixelScale;

            // The origin sits at the frame's bottom edge, so the sprite stands on its offset
            // point.
            DrawOrigin.Y = DrawRect.Height;
            BaseOffset = vLocation;


            // For horizon pieces the loaded location becomes the draw origin, and both offsets are
            // zeroed.
            if (IsForWaterHorizon)
            {
                DrawOrigin = vLocation;
                vLocation = Vector2.Zero;
                BaseOffset = Vector2.Zero;
            }

            // The pause system is set up only when RepeatedAfterSecs is positive.
            if (RepeatedAfterSecs > 0)
            {
                SetUpPauseSystem(minsec, maxsec, RepeatedAfterSecs, PauseAfterLoops, Game1.Rnd);
            }

            // A complex animator starts at the set whose Index is 0 and drives all frames from
            // then on.
            if (complexanimator != null)
                complexanimator.Activate(0, MinFRate, MaxFRAte, true, this);

            SetPositionsOnRotate();
        }

        public void UpdateDecoration(float DeltaTime)
        {
            // When a complex animator exists, the base pause/repeat animation is not updated at
            // all.
            if (complexanimator != null)
                complexanimator.UpdateComplexAnimSet(this, DeltaTime);
            else
                UpdateAnimatedGameObject_RandomPauseRepeat(DeltaTime, Game1.Rnd);
        }

        public void DrawDecoration(Vector2 IslandLocation)
        {
            // Offsets are recomputed on every draw, so rotation changes and AnimOffset values
            // written by the complex animator take effect at once.
            SetPositionsOnRotate();


            // The secondary decoration gets this frame's offset and is drawn first, before this
            // decoration.
            if (SecondaryDec != null)
            {
                SecondaryDec.AnimOffset = SecondaryOffset;
                SecondaryDec.DrawDecoration(IslandLocation);
            }

            if (IsForWaterHorizon)
            {
                // Horizon pieces draw at zero location, so only the origin set in the constructor
                // positions them.
                vLocation.Y = 0f;
                vLocation.X = 0f;
                WorldOffsetDraw(AssetContainer.pointspritebatch, texturetouse);

                return;
            }

            vLocation = IslandLocation + OffsetFromIsland;

            WorldOffsetDraw(AssetContainer.pointspritebatch, texturetouse);
        }

        public void SetPositionsOnRotate()
        {
            scale = SceneData.GetPixelScaleForRotation();

            // Example: BaseOffset (10,-20), AnimOffset (0,-2) and scale 3 give (30,-66) before the
            // Y adjustment below.
            OffsetFromIsland = (BaseOffset+AnimOffset) * scale;

            if (IsForWaterHorizon)
            {
                OffsetFromIsland.Y = 0f;
                OffsetFromIsland.X = 0f; 
            }
            else
            {
                // Only Y is adjusted for orientation; X keeps the plain scaled value.
                if (Orientation.IsLandscape)
                {
                    OffsetFromIsland.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                }
                else
                {
                    OffsetFromIsland.Y *= Sengine.BaseDownwardsDifferentialBetweenRotations;
                    OffsetFromIsland.Y *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                }
            }
        }
    }



    class ComplexAnimationPack
    {
        List<ComplexAnimSet> animationentries;
        int StartingAnimSet;
        float MinFrameRate;
        float MaxFrameRate;
        bool VariesWithinAnim;

        public ComplexAnimationPack()
        {
            animationentries = new List<ComplexAnimSet>();
        }

        public void AddAnim(ComplexAnimSet animationentry)
        {
            animationentries.Add(animationentry);
        }

        /// <summary>
        /// Frame, Loops and ThisFrame start at zero, so the first update advances to frame 1
        /// straight away.
        /// </summary>
        public void Activate(int _StartingAnimSet, float _MinFrameRate, float _MaxFrameRate, bool _VariesWithinAnim, Decoration dec)
        {
            StartingAnimSet = _StartingAnimSet;
            MinFrameRate = _MinFrameRate;
            MaxFrameRate = _MaxFrameRate;
            VariesWithinAnim = _VariesWithinAnim;

            currentanimation = GetAnimSet(_StartingAnimSet);
        }

        /// <summary>
        /// Matches the set's Index field, not its position in the list, and returns null when no
        /// set matches.
        /// </summary>
        private ComplexAnimSet GetAnimSet(int Index)
        {
            for (int i = 0; i < animationentries.Count; i++)
            {
                if (animationentries[i].Index == Index)
                {
                    return animationentries[i];
                }
            }

            return null;
        }

        float DefFrameRate;

        float ThisFrame;
        int Frame;
        int Loops;
        ComplexAnimSet currentanimation;

        public void UpdateComplexAnimSet(Decoration dec, float DeltaTime)
        {
            // ThisFrame counts down the time left on the current frame.
            ThisFrame -= DeltaTime;

            #region ++++
            if (ThisFrame<0f)
            {
                // Each frame lasts a random time between the minimum and maximum frame rates given
                // to Activate.
                ThisFrame = SEngine.MathStuff.getRandomFloat(MinFrameRate, MaxFrameRate, Game1.Rnd);
                Frame++;
                if (Frame == currentanimation.Frames)
                {
                    // Loops starts at 0, so the first set ends after one pass: 0 becomes -1, which
                    // passes the <=0 test.
                    Loops--;
                    Frame = 0;

                    if (Loops<=0 || (!currentanimation.WillLoop))
                    {
                        // Picks a random linked set index; Next's upper bound is exclusive, so
                        // every link can be chosen.
                        int index = Game1.Rnd.Next(0, currentanimation.LinksToThese.Count);
                        // In PlacementCustomization, for a set whose secondary is the hermit crab
                        // shell, link 21 is rerolled until another link comes up.
                        while ((Game1.gamestate==GAMESTATE.PlacementCustomization) && (currentanimation.SecondaryDec==DecorationData.HermitCrab.Shell) && (currentanimation.LinksToThese[index]==21))
                        {
                            index = Game1.Rnd.Next(0, currentanimation.LinksToThese.Count);
                        }

                        // Choosing link 22 from a shell set first swaps the hermit crab to a
                        // random shell.
                        if ((currentanimation.LinksToThese[index] == 22) && (currentanimation.SecondaryDec == DecorationData.HermitCrab.Shell))
                        {
                            DecorationData.HermitCrab.SetRandomShell();
                        }

                        currentanimation = GetAnimSet(currentanimation.LinksToThese[index]);

                       // Loops runs from MinLoops to MaxLoops minus one; for example, 2 and 5 give
                       // 2, 3 or 4.
                       Loops  = Game1.Rnd.Next(currentanimation.MinLoops, currentanimation.MaxLoops);
                    }
                }

                // Frames sit side by side with a one-pixel gap; frame 2 of a 16-wide rect starts
                // 34 pixels right of StartingRect.X.
                dec.DrawRect = currentanimation.StartingRect;
                dec.DrawRect.X += (dec.DrawRect.Width+1) * Frame;

                dec.AnimOffset = currentanimation.AnimOffset;

                // The secondary offset is looked up per frame, and the secondary is cleared when
                // the new set has none.
                if (currentanimation.SecondaryDec!=null)
                {
                    dec.SecondaryDec = currentanimation.SecondaryDec;
                    dec.SecondaryOffset = currentanimation.SecondaryOffsets[Frame];
                }
                else
                {
                    dec.SecondaryDec = null;
                }
                #endregion
            }
        }
    }
}
