/*
 * Draws a star rating as an empty base star with up to two overlays at the star's location. One is
 * a filled star that is cut narrower for low ratings, and the other is a bonus star whose alpha
 * pulses. The pulse value and its direction are static, so all stars share them. The static
 * HasUpdated flag lets only the first bonus star updated in a frame advance the pulse, and
 * DrawStar clears the flag, so each frame needs its updates followed by its draws.
 */
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.ItemEntry
{


    class Star:GameObject
    {
        GameObject filledinstar;
        GameObject BonusStar;
        int Index;
        /// <summary>
        /// The value is shared by every Star and moves between 0.3 and 1. It starts at 0 and going
        /// down, so the first update clamps it to 0.3 and sets it to rise.
        /// </summary>
        static float BonusPulse;

        /// <summary>
        /// Set by the first bonus star updated in a frame and cleared again in DrawStar.
        /// </summary>
        static bool HasUpdated;
        static bool GoingUpwards;

        public Star(bool IsFilledIn,int _Index)
        {
            Index = _Index;
            SetBaseRect();
            if (IsFilledIn == true)
            {
                FilledInStarMake();
            }
        }

        void FilledInStarMake()
        {
            filledinstar = new GameObject();
            // The overlay uses a 5x4 source, the same size as the base star, so at full width it
            // covers the whole star.
            filledinstar.DrawRect = new Rectangle(65,0,5,4);
            filledinstar.SetDrawOriginToCentre();
        }

        public Star(int _ThisRating,int BonusRating,int _Index)
        {
            Index = _Index;
            SetBaseRect();

            if (_ThisRating > 0)
            {
                FilledInStarMake();


                // The width is rating plus one, so rating 1 gives width 2 and rating 3 gives width
                // 4. A rating of 4 or more keeps the full width of 5, and a rating of 0 or less
                // creates no overlay.
                if (_ThisRating < 4)
                {
                    filledinstar.DrawRect.Width = _ThisRating + 1;
                }
            }

            // A bonus overlay is created only when the bonus rating is higher than the star's own
            // rating. It is drawn before the filled overlay, so the filled part sits on top of it.
            if (BonusRating > _ThisRating && BonusRating > 0)
            {
                BonusStar = new GameObject();
                BonusStar.DrawRect = new Rectangle(65, 0, 5, 4);
                BonusStar.SetDrawOriginToCentre();

                if (BonusRating < 4)
                {
                    BonusStar.DrawRect.Width = BonusRating + 1;
                }

            }
            vLocation.X *= Index * 100;
        }

        void SetBaseRect()
        {
            DrawRect = new Rectangle(71,0, 5, 4);
            SetDrawOriginToCentre();
        }

        public void UpdateStar(float DeltaTime)
        {
            if (BonusStar != null)
            {
                if (HasUpdated == false)
                {
                    HasUpdated = true;

                    if (GoingUpwards == true)
                    {
                        // At three units per second, rising from 0.3 to 1 takes about 0.23
                        // seconds.
                        BonusPulse += DeltaTime * 3;

                        if (BonusPulse > 1)
                        {
                            BonusPulse = 1;
                            GoingUpwards = false;
                        }
                    }
                    else
                    {
                        BonusPulse -= DeltaTime * 3;

                        if (BonusPulse < 0.3f)
                        {
                            BonusPulse = 0.3f;
                            GoingUpwards = true;
                        }
                    }
                }

                // Every bonus star copies the shared value, even when another star advanced it
                // this frame.
                BonusStar.fAlpha = BonusPulse;
            }


        }

        public void DrawStar(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);

            if(BonusStar != null)
            {
                // Clearing the flag here lets the next frame's first update advance the pulse
                // again.
                HasUpdated = false;
                BonusStar.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset + vLocation);
            }

            if(filledinstar != null)
            {
                filledinstar.Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset + vLocation);
            }
        }

        public void SetPositionsOnRotate()
        {
            // The overlays copy the final scale, including the landscape factor, so they stay the
            // same size as the base star.
            scale = OrientationMath.GetScaleToMatchRotation(3);

            if (Orientation.IsLandscape == true)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }

            if(BonusStar != null)
            {
                BonusStar.scale = scale;
            }

            if(filledinstar != null)
            {
                filledinstar.scale = scale;
            }
        }
    }
}
