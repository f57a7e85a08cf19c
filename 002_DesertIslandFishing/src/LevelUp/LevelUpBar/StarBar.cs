/*
 * Wraps a StarLine that shows a level as stars and positions it at 30,35 from the given offset.
 * That position is scaled in landscape and vertically adjusted in portrait.
 */
namespace DesertIslandFishing.LevelUp.LevelUpBar
{
    class StarBar
    {
        TackleBox.ItemEntry.StarLine starline;
        Microsoft.Xna.Framework.Vector2 Position;
        public StarBar(int Level)
        {
            // At the maximum level all 10 stars are filled. Otherwise one star is filled per full
            // ten levels, so level 47 fills 4.
            if (Level == GameFlags.MaxLevel)
            {
                // With a single int argument, C# overload resolution picks the ten-star
                // constructor rather than the rating one, whose second parameter is optional.
                starline = new TackleBox.ItemEntry.StarLine(10);
                return;
            }

            starline = new TackleBox.ItemEntry.StarLine(Level / 10);
        }
        public StarBar(int TotalAvailableLevels, int Level, bool IsForFishingRod)
        {
            starline = new TackleBox.ItemEntry.StarLine(TotalAvailableLevels, Level, IsForFishingRod);
        }
        public void UpdateStarBar(float DeltaTime)
        {
            starline.UpdateStarLine(DeltaTime);
        }
        public void DrawStarBar(Microsoft.Xna.Framework.Vector2 Offset)
        {
            starline.DrawStarLine(Offset + Position);
        }
        public void SetPositionsOnROtate()
        {
            //don't left justify now as I have done the spreadshit 30 pixels from the left edge
            starline.SetPositionsOnRotate(false);
            Position = new Microsoft.Xna.Framework.Vector2(30f, 35f);
            if (SEngine.Orientation.IsLandscape)
            { Position *= FlagSettings.ScaleFactorForSteam; }
            else
            {
                Position.Y = SEngine.Rendering.OrientationMath.GetVerticalBetweenObjects(Position.Y);
            }


        }

    }
}
