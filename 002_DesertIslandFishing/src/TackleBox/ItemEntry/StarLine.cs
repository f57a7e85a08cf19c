/*
 * A row of Star objects, built in one of three ways and laid out with a fixed spacing taken from
 * the first star's width and scale. Updating and drawing pass through to each star, with vLocation
 * added to the draw offset.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.TackleBox.ItemEntry
{
    class StarLine
    {
        List<Star> stars;
        public Vector2 vLocation;
        bool IsForFishingRod;
        /// <summary>
        /// Five stars share a 0 to 20 rating at 4 points per star. A rating of 13 gives them levels
        /// 13, 9, 5, 1 and -3, and the default rarity bonus of -1 gives -1, -5, -9, -13 and -17.
        /// </summary>
        public StarLine(int Rating_Zero_Twenty, int RarityBonus = -1)
        {
            stars = new System.Collections.Generic.List<Star>();

            int RatingPoints = Rating_Zero_Twenty;

            int RarityBonus_Zero_Twenty = RarityBonus;



            for (int i = 0; i < 5; i++)
            {
                int ThisStarLevel = RatingPoints - i * 4;
                int RarityBonus__ThisStarLevel = RarityBonus_Zero_Twenty - i * 4;
                stars.Add(new Star(ThisStarLevel, RarityBonus__ThisStarLevel, i));
            }
        }
        public StarLine(int StarsZeroToTen)
        {
            stars = new System.Collections.Generic.List<Star>();

            for (int i = 0; i < 10; i++)
            {
                // The first StarsZeroToTen stars are filled, and values above 10 still give 10.
                stars.Add(new Star(StarsZeroToTen > i, i));
            }
        }
        public StarLine(int TotalStars, int NumberFulledIn, bool _IsForFishingRod)
        {
            IsForFishingRod = _IsForFishingRod;

            stars = new System.Collections.Generic.List<Star>();

            for (int i = 0; i < TotalStars; i++)
            {
                stars.Add(new Star(NumberFulledIn > i, i));
            }

        }
        public void UpdateStarLine(float DeltaTime)
        {
            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].UpdateStar(DeltaTime);
            }
        }
        public void DrawStarLine(Vector2 Offset)
        {
            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].DrawStar(Offset + vLocation);
            }
        }
        public void SetPositionsOnRotate(bool LeftJustify = true)
        {
            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].SetPositionsOnRotate();
            }
            // The spacing is the first star's width plus 1, times its scale, so the line must hold
            // at least one star. In landscape the spacing is divided by ScaleFactorForSteam and
            // each x is multiplied back, so x ends at (i - 2.5) times the unscaled spacing when
            // left-justified.
            float JumpFrame = ((stars[0].DrawRect.Width + 1) * ((SEngine.BObject)stars[0]).scale);
            if (SEngine.Orientation.IsLandscape)
            {JumpFrame /= FlagSettings.ScaleFactorForSteam;}
            for (int i = 0; i < stars.Count; i++)
            {
               ((SEngine.BObject)stars[i]).vLocation.X = i * JumpFrame;
               if (LeftJustify)
               {
                   ((SEngine.BObject)stars[i]).vLocation.X -= JumpFrame * 2.5f;
               }
                if (SEngine.Orientation.IsLandscape)
               {
                   ((SEngine.BObject)stars[i]).vLocation.X *= FlagSettings.ScaleFactorForSteam;
               }
            }
        }

    }
}
