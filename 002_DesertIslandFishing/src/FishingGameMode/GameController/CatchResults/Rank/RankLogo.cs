/*
 * Draws a single rank letter from the sprite sheet, picked by FishRank in the constructor, and can
 * make it blink when it marks a new best. Blinking follows the shared FlashingAlpha.Medium value
 * instead of a timer of its own, so all blinking logos stay in step. The owner calls
 * UpdateRankLogo each frame, DrawRankLogo to render, and SetPostionsOnRotate to copy its parent's
 * scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Rendering;
using SEngine.Objects;


namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults.Rank
{
    class RankLogo : GameObject
    {
        /// <summary>
        /// UpdateRankLogo toggles visibility only when this is set; otherwise the logo stays fully
        /// opaque and the update always returns false.
        /// </summary>
        bool IsNewBest;
        /// <summary>
        /// Tracks whether the logo is currently shown while blinking; it starts true to match full
        /// alpha.
        /// </summary>
        public bool IsOn;

        public RankLogo(FishRank rank, bool _IsNewBest)
        {
            IsOn = true;
            IsNewBest = _IsNewBest;
            // A rank missing from this switch leaves DrawRect at whatever value it already had.
            switch (rank)
            {
                case FishRank.E:
                    this.DrawRect = new Rectangle(394, 446, 15, 21);
                    break;
                    
                case FishRank.D:
                    this.DrawRect = new Rectangle(374, 446, 19, 21);
                    break;
                    
                case FishRank.C:
                    this.DrawRect = new Rectangle(410, 446, 18, 21);
                    break;
                    
                case FishRank.B:
                    this.DrawRect = new Rectangle(381, 512, 16, 21);
                    break;
                    
                case FishRank.A:
                    this.DrawRect = new Rectangle(373, 468, 22, 21);
                    break;
                    
                case FishRank.AA:
                    this.DrawRect = new Rectangle(396, 468, 17, 21);
                    break;
                    
                case FishRank.S:
                    this.DrawRect = new Rectangle(381, 490, 29, 21);
                    break;
            }

            this.SetDrawOriginToCentre();
            // Anchors the logo at its left edge horizontally and moves the vertical origin 5 units
            // off centre.
            this.DrawOrigin.X = 0;
            this.DrawOrigin.Y -= 5;
        }

        public bool UpdateRankLogo(float DeltaTime)
        {
            // Hides the logo while the shared flash alpha is below 0.2 and shows it otherwise. It
            // returns true only on the frame the state flips, so later frames in the same phase
            // return false.
            if (IsNewBest)
            {
                if (SEngine.Objects.FlashingAlpha.Medium.fAlpha < 0.2f)
                {
                    if (this.IsOn)
                    {
                        this.SetAlpha(0);
                        IsOn = false;
                        return true;
                    }
                }
                else
                {
                    if (!this.IsOn)
                    {
                        IsOn = true;
                        this.SetAlpha(1);
                        return true;
                    }
                }
            }

            return false;
        }

        public void DrawRankLogo(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
        }

        public void SetPostionsOnRotate(float ParentScale)
        {
            this.scale = ParentScale;
        }
    }
}
