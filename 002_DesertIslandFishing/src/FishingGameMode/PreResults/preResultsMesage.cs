/*
 * One pop-up message in the pre-results sequence: a sprite that pops in through a PopLerper, waits
 * for a tap, then slides left while fading out. Each Reset overload prepares a different kind of
 * message (rarity, new rank or set complete) and chooses its sprite rectangle. An inactive message
 * is neither updated nor drawn. SetPositionsOnRotate recentres the message at (512, 300) and
 * recomputes its scale, which also undoes any slide left over from a previous run.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Objects;
using SEngine.Lerp;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults.Rank;

namespace DesertIslandFishing.FishingGameMode.PreResults
{
    class preResultsMesage : GameObject
    {
        private string Text;
        public bool IsACtive;
        private float BaseScale;
        private PopLerper popelerper;
        private RankLogo ranklogo;

        float XSpeed;
        bool Exiting;

        public void Reset(bool WillBeActive, FishRarity fishrarity)
        {
            this.Exiting = false;
            this.IsACtive = WillBeActive;
            this.SetAlpha(1);
            if (WillBeActive)
            {
                this.Text = Fish.GetFishRarityToEnglishSTring(fishrarity).ToUpper();
                popelerper = new PopLerper(
                    //MIN MAX TARGET
                    0,
                    1.5f,
                    1,
                    //CONTRACT SPEED
                    0.4f,
                    //Expand speed
                    0.2f,
                    //stop secs
                    4 - 4,
                    null);

                // Rarities not listed here keep whatever DrawRect was set before.
                switch (fishrarity)
                {
                    case FishRarity.Rare:
                        this.DrawRect = new Rectangle(768, 651, 256, 61);
                        break;
                    case FishRarity.veryRare:
                        this.DrawRect = new Rectangle(632, 588, 256, 61);
                        break;
                    case FishRarity.UltraRare:
                        this.DrawRect = new Rectangle(479,488,256,61);
                        break;
                }
            }


        }

        public void Reset(bool WillBeActive, FishRank rank)
        {
            this.SetAlpha(1);
            this.Exiting = false;
            this.IsACtive = WillBeActive;
            if (WillBeActive)
            {
                this.DrawRect = new Rectangle(260,488,218,50);
                // The logo is always created with the new-best flag set.
                this.ranklogo = new RankLogo(rank, true);
                this.Text = "NEW RANK";
                popelerper = new PopLerper(
                    //MIN MAX TARGET
                    0,
                    1.5f,
                    1,
                    //CONTRACT SPEED
                    0.4f,
                    //Expand speed
                    0.2f,
                    //stop secs
                    4 - 4,
                    null);

                SetDrawOriginToCentre();
            }
        }

        public void Reset(bool WillBeActive)
        {
            this.SetAlpha(1);
            this.Exiting = false;
            this.IsACtive = WillBeActive;
            if (WillBeActive)
            {
                this.DrawRect = new Rectangle(0, 522, 256, 68); ;
                this.Text = "SET COMPLETE";
                popelerper = new PopLerper(
                    //MIN MAX TARGET
                    0,
                    1.5f,
                    1,
                    //CONTRACT SPEED
                    0.4f,
                    //Expand speed
                    0.2f,
                    //stop secs
                    4 - 4,
                    null);
            }
        }

        public bool UpdatepreResultsMesage(float DeltaTime, Player player)
        {
            // Returns true only on the frame a tap starts the exit, which is what the manager uses
            // to move to the next message; every other frame returns false.
            if (IsACtive)
            {
                popelerper.OnUpdate(DeltaTime);

                if (!Exiting)
                {
                    // Taps count only after the pop animation has completed; a negative X in the
                    // tap array means there was no tap this frame.
                    if (popelerper.HasCompleted)
                    {
                        if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                        {
                            XSpeed = -100;
                            Exiting = true;
                            // Starts a fade of alpha from 1 toward 0 as the slide begins at a
                            // speed of -100.
                            this.SetAlpha(false, 0.4f, 1, 0);
                            return true;
                        }
                    }
                }
                else
                {
                    this.vLocation.X += XSpeed * DeltaTime;
                    // Speed grows in proportion to itself. At a DeltaTime of 1/60 it is multiplied
                    // by about 2.67 each frame, so -100 becomes about -267 after one frame, and a
                    // message starting at x 512 passes -512 after about eight frames.
                    XSpeed += XSpeed * DeltaTime * 100;
                    UpdateColours(DeltaTime);
                    // Deactivates once the message is past x -512 or fully faded, whichever comes
                    // first.
                    if ((this.vLocation.X < 0 - 512) || this.fAlpha <= 0)
                    {
                        this.IsACtive = false;
                    }

                    return false;
                }
            }

            return false;
        }

        public void DrawpreResultsMesage()
        {
            if (IsACtive)
            {
                // The draw scale is the rotation scale times the pop lerper's current value, so
                // the sprite's size follows the pop animation.
                this.Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, Vector2.Zero, this.scale * this.popelerper.CurrentValue, this.fAlpha);
            }
        }

        public void SetPositionsOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(3, false);
            // Applies the engine's portrait width multiplier on top of the rotation scale.
            this.scale *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            this.BaseScale = this.scale;
            this.vLocation = new Vector2(512, 300);
            this.SetDrawOriginToCentre();
        }
    }
}
