/*
 * Static checks that compare the player's current setup with what a target fish needs: the
 * selected hero's island, a rod deep enough for the fish, and the bait for its rarity. A negative
 * FishIndex means there is no target, and each check then returns true straight away. Only the
 * first entry of a fish's locations is used to find its island and hero.
 */
using DesertIslandFishing.FishingGameMode;
namespace DesertIslandFishing.RadarGuide.MainInfoPage
{
    internal class RadarCalculator
    {
        /// <summary>
        /// herotouse is set to the selected hero before the early return, so callers get it even
        /// when there is no target.
        /// </summary>
        internal static bool IsRightHero(Player player, int FishIndex, out Post_Data.Hero_Or_FriendName herotouse)
        {
            herotouse = player.herocontainer.GetSelectedHero();
            if (FishIndex < 0)
            {
                    return true;    
            }

            if (Heroes.HeroData.getHeroNameToIslandName(herotouse) == player.fishdata.fish[FishIndex].locations[0])
            {
                return true;
            }
            return false; 
        }
        
        internal static bool CheckIsRightRod(Player player, int FishIndex, ref int RodIndex, ref bool RodIsEquipped, ref bool RodIsOwned, ref bool RodGoesDeepEnough,
                                        ref Post_Data.Hero_Or_FriendName heroForTargetIsland)
        {
            if (FishIndex < 0)
            {
                return true;
            }
            int FishDepth = player.fishdata.fish[FishIndex].MinDepth;            
            
            RodIndex = -1;
            
            // Picks the lowest-index rod whose max depth reaches the fish's MinDepth, and the
            // RodIndex < 0 guard keeps that first match. Example: MinDepth 30 with max depths 10,
            // 40 and 80 gives 1. With no match, RodIndex stays -1.
            for(int o = 0; o < Rods.RodData.rod_entries.Length; o++)
            {
                if (RodIndex < 0 && FishDepth <= Rods.RodData.rod_entries[o].GetMaxDepthForThisRod())
                {
                    //this rod makes it!
                    RodIndex = o;
                }
            }

            //now check if this rod is equipped or owned or hte hero is makibg it deep enough
            heroForTargetIsland = WorldRenderer.Island.IslandData.GetIslandNameToHero(player.fishdata.fish[FishIndex].locations[0]);       
            
            // These flags are only ever set to true here, so callers must pass them in as false.
            // Equipped implies owned, and going deep enough also needs the rod to be owned, with a
            // line length of at least FishDepth for the target island's hero.
            if (RodIndex == player.herocontainer.GetSpecificHerosRodIndex(heroForTargetIsland, player))
            {
                RodIsEquipped = true;
                RodIsOwned = true;
            }
            
            if (player.inventory.rodinfo[(int)heroForTargetIsland].IsThisRodUnlockedIndex(RodIndex) == true)
            {
                RodIsOwned = true;
            }
            
            if ( RodIsOwned && player.inventory.rodinfo[(int)heroForTargetIsland].GetSpecificRodLineLength(RodIndex) >= FishDepth)
            {
                RodGoesDeepEnough = true;
            }
            
            
            // Returns true only when all three flags hold.
            if (RodGoesDeepEnough & RodIsOwned & RodIsEquipped)
            {
                return true;
            }
            return false; 
        }

        internal static bool IsRightBait (Player player, int FishIndex, ref int BaitType, out bool RequiresCustomBait)
        {
        
            BaitType = 9;
            RequiresCustomBait = false;            
            if (FishIndex <0)
            {
                    return true;
            }
            
            FishRarity fishrarity = player.fishdata.fish[FishIndex].GetRarity();
            
            // Rarity picks the bait index: Common 9, Rare 10, veryRare 21 and UltraRare -1, while
            // any other rarity keeps 9. For UltraRare, -1 also matches an empty primary slot in
            // the comparison below.
            if (fishrarity == FishRarity.Common)
            {
                BaitType = 9;
                
            }
            else if (fishrarity == FishRarity.Rare)
            {
                BaitType = 10;
                
            }
            else if (fishrarity == FishRarity.veryRare)
            {
                BaitType = 21;
                
            }
            else if (fishrarity == FishRarity.UltraRare)
            {
                BaitType = -1; //Celestial flakes
                 
            }       

            //catch is S in the collection OR we will show S this secret, use the best bait for this fish
            if (player.collection.collectionentries[FishIndex].BestRank == FishingGameMode.FishRank.S ||
                player.collection.collectionentries[FishIndex].WillSHowThisSecret(true))
            {
                
                BaitType = player.livestats.hookbaitdata.GetBestBaitForThisFish(player.fishdata.fish[FishIndex]);
                
            }

            // Only the primary slot is compared; the secondary bait is not checked.
            int ActiveBait = player.inventory.hookinventory.GetSelectedBait(GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitZero);
            if (BaitType == ActiveBait)
            {
                return true; //right hero and correct bait
            }
            return false;
        }
        
        
    }
}
