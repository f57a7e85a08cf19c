/*
 * Rolls a random rank for a caught fish. The more often the player has caught that species, the
 * higher the possible rank, with small random bonuses on top. A further +1 applies when
 * ThingsEquiped is positive, and SPB catches that land on rank value 4 get a chance at AA or S.
 * The result is left in the public rank field.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;


namespace DesertIslandFishing.FishingGameMode
{
    class RankCalculator
    {
        public FishRank rank;

        public RankCalculator(FishDrop fishdrop, Player player)
        {
            int TotalCaught = player.collection.collectionentries[fishdrop.fish.THisFishIndex].TotalCaught.SmartGetValue(false, 0);

            int CatchesLevel = 0;

            // Catch-count bands: 0 to 3 give level 0, 4 to 7 give 1, 8 to 13 give 2, 14 to 19 give
            // 3, and 20 or more give 4.
            if (TotalCaught < 4)
            {
                CatchesLevel = 0;
            }
            else if (TotalCaught < 8)
            {
                CatchesLevel = 1;
            }
            else if (TotalCaught < 14)
            {
                CatchesLevel = 2;
            }
            else if (TotalCaught < 20)
            {
                CatchesLevel = 3;
            }
            else
            {
                CatchesLevel = 4;
            }

            if (CatchesLevel > 4)
            {
                CatchesLevel = 4;
            }
            else
            {
                // A 1-in-20 roll can raise any level by one, and a level-0 species caught at least
                // twice gets a further 1-in-3 chance of a raise.
                if (Game1.Rnd.Next(0, 20) == 0)
                {
                    CatchesLevel++;
                }
                if (CatchesLevel == 0)
                {
                    if (TotalCaught > 1)
                    {
                        if(Game1.Rnd.Next(0, 3) == 0)
                        {
                            CatchesLevel++;
                        }   
                    }
                }
            }

            CatchesLevel++;

            // The increment above keeps the upper bound at least 1. For example, 10 catches give
            // level 2, which becomes 3 after the increment (4 if the 1-in-20 roll hit). NewRank is
            // drawn below that bound, and equipment then adds one, capped at 4.
            int NewRank = Game1.Rnd.Next(0, CatchesLevel);
            if (fishdrop.ThingsEquiped > 0)
            {
                NewRank++;
                if (NewRank > 4)
                {
                    NewRank = 4;
                }
            }

            rank = (FishRank)NewRank;


            if (fishdrop.SPB)
            {
                // The special ranks need NewRank to be exactly 4. A 1-in-5 roll gives S; failing
                // that, a 1-in-2 roll gives AA; otherwise the cast rank stays.
                if (NewRank == 4)
                {
                    if (Game1.Rnd.Next(0, 5) == 0)
                    {
                        rank = FishRank.S;
                    }
                    else if(Game1.Rnd.Next(0,2) == 0)
                    {
                        rank = FishRank.AA;
                    }
                        
                }
            }
        }
    }
}
