/*
 * A rank card drawn from one of two 82×42 regions of the sprite sheet, with the second region
 * shown when a new best is passed in. It rescales itself to the current screen orientation, and
 * DrawRankCard draws it at a caller-supplied offset.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults.Rank
{
    class RankCard : GameObject
    {
        public RankCard(bool NewBest) : base()
        {
            DrawRect = new Rectangle(374, 360, 82, 42);
            SetDrawOriginToCentre();

            if (NewBest)
            {
                this.Flip(true);
            }
        }

        /// <summary>
        /// Flip(true) selects the new-best region. Flip(false) selects a region at (421,233), which
        /// is not the one the constructor starts with.
        /// </summary>
        public void Flip(bool IsOn)
        {
            if(IsOn)
                DrawRect = new Rectangle(374, 403, 82, 42);
            else
                DrawRect = new Rectangle(421, 233, 82, 42);
        }

        public void DrawRankCard(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
        }

        /// <summary>
        /// The product page starts from a rotation scale of 2, and everything else starts from 1.
        /// In landscape outside the product page, a Steam factor up to 0.7 is doubled: 0.5 gives
        /// ×1.0 and 0.7 gives ×1.4. Any factor above 0.7 gives a flat ×1.5.
        /// </summary>
        public void SetPositionsOnRotate(bool IsForProductPage)
        {
            if (IsForProductPage)
            {
                scale = Rendering.OrientationMath.GetScaleToMatchRotation(2f);

                if (Orientation.IsLandscape)
                {
                    scale *= FlagSettings.ScaleFactorForSteam;
                }
            }
            else {
                scale = Rendering.OrientationMath.GetScaleToMatchRotation(1f);

                if (Orientation.IsLandscape)
                {
                    if (FlagSettings.ScaleFactorForSteam <= 0.7f)
                    {
                        scale *= FlagSettings.ScaleFactorForSteam * 2f;
                    }
                    else
                    {
                        scale *= 1.5f;
                    }
                }
            }
            
        }
    }
}
