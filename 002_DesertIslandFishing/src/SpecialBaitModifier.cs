/*
 * Maps fishing bait indexes to master fish categories and decides whether a given bait can catch a
 * given fish. GetBaitIndexToMasterFishCategory and GetMasterFishCategoryToBaitIndexes are inverse
 * tables over the same nineteen indexes, 0 to 8 and 11 to 20. GetBestBait and SetSpeialBait both
 * look up the candidate baits for a category and pass them to GetIsCatchable. That method picks
 * the one bait in each list that works, by depth for Products and by a fixed pick for the other
 * categories.
 */
using System.Collections.Generic;
using DesertIslandFishing;
namespace DesertIslandFishing
{
    class SpecialBaitModifier
    {
       
        /// <summary>
        /// Returns the first bait in the fish's category list that GetIsCatchable accepts, so list
        /// order decides ties. A category with no list, such as None, falls through to 0.
        /// </summary>
        public static int GetBestBait(Fish fish)
        {
            List<int> results = SpecialBaitModifier.GetMasterFishCategoryToBaitIndexes(fish.masterfishckass);
            for (int i = 0; i < results.Count; i++)
            {
                if (GetIsCatchable(fish.masterfishckass,fish.MinDepth,results[i],results))
                {
                    return results[i];
                }
            }
            return 0;
        }
        public static bool SetSpeialBait(int BaitIndex, FishSetCategory fishsubcategory, bool HasAlreadyFoundOneBait,int Depth)
        {
            bool CanCatch = false;
            // A bait counts only when its own master category equals the fish's. Otherwise the
            // result is false without any depth or list check.
            masterFishCategory categorytocheck = FishCategories.GetMasterCategoryFromFishCategory(fishsubcategory);
            masterFishCategory ThisBaitMasterCat = masterFishCategory.None;
            ThisBaitMasterCat = SpecialBaitModifier.GetBaitIndexToMasterFishCategory(BaitIndex);
            
            if (ThisBaitMasterCat == categorytocheck)
            {
                List<int> IndexesforThisBaitMasterCategory = SpecialBaitModifier.GetMasterFishCategoryToBaitIndexes(ThisBaitMasterCat);
                CanCatch = GetIsCatchable(ThisBaitMasterCat,Depth,BaitIndex,IndexesforThisBaitMasterCategory);
                
            }
            return CanCatch;
            
        }
        private static bool GetIsCatchable(masterFishCategory ThisBaitMasterCat, int Depth, int BaitIndex,List<int> ValidBaits)
        {
            bool CanCatch = false;
            // Products is split by depth: deeper than 50 needs bait 2, and 50 or shallower needs
            // bait 3. So depth 50 takes bait 3 and depth 51 takes bait 2.
            if (ThisBaitMasterCat == masterFishCategory.Products)
            {
                if(Depth > 50 && BaitIndex==2)
                {
                    CanCatch = true;
                }
                else if(Depth <=50 && BaitIndex == 3)
                {
                    CanCatch = true;
                }
            }
            else
            {
                if (ValidBaits.Count > 1)
                {
                    // The pick depends only on the category's enum value and the list size, not on
                    // chance, so for a given category exactly one listed bait passes and the
                    // others always fail. For example, with three candidates and an enum value of
                    // 7, position 1 is chosen.
                    int randomindex = (int)ThisBaitMasterCat % ValidBaits.Count;
                    if (ValidBaits[randomindex] == BaitIndex)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Lists of one or zero baits accept any index, as with Travel's single bait
                    // 16. Depth is not checked outside Products.
                    CanCatch = true;
                }
            }
            return CanCatch;
        }
        internal static masterFishCategory  GetBaitIndexToMasterFishCategory(int BaitIndex)
        {
            masterFishCategory category = masterFishCategory.None;
            // Indexes not listed, such as 9, 10 or anything above 20, leave the result None.
            switch (BaitIndex)
            {
                case 0: 
                    category = masterFishCategory.Science;
                    break;
                case 1:
                    category = masterFishCategory.Attire;
                    break;
                case 2:
                    category = masterFishCategory.Products;
                    break;
                case 3:
                    category = masterFishCategory.Products;
                    break;
                case 4:
                    category = masterFishCategory.Artifacts;
                    break;
                case 5:
                    category = masterFishCategory.Nature;
                    break;
                case 6:
                    category = masterFishCategory.Entertainment;
                    break;
                case 7:
                    category = masterFishCategory.Fish;
                    break;
                case 8:
                    category = masterFishCategory.Fish;
                    break;
                case 11:
                    category = masterFishCategory.Entertainment;
                    break;
                case 12:
                    category = masterFishCategory.Food;
                    break;
                case 13:
                    category = masterFishCategory.Nature;
                    break;
                case 14:
                    category = masterFishCategory.Science;
                    break;
                case 15:
                    category = masterFishCategory.Food;
                    break;
                case 16:
                    category = masterFishCategory.Travel;
                    break;
                case 17:
                    category = masterFishCategory.Entertainment;
                    break;
                case 18:
                    category = masterFishCategory.Attire;
                    break;
                case 19:
                    category = masterFishCategory.Artifacts;
                    break;
                case 20:
                    category = masterFishCategory.Fish;
                    break;
            }
            return category;
        }
        internal static List<int> GetMasterFishCategoryToBaitIndexes(masterFishCategory mastercategory)
        {
            List<int> results = new List<int>();
            // Each index here maps back to this same category in GetBaitIndexToMasterFishCategory,
            // so keep both tables in step when adding a bait. GetIsCatchable also depends on list
            // position and size.
            switch (mastercategory)
            {
                case masterFishCategory.Artifacts:
                    results.Add(4);
                    results.Add(19);
                    break;
                case masterFishCategory.Attire:
                    results.Add(1);
                    results.Add(18);
                    break;
                case masterFishCategory.Entertainment:
                    results.Add(6);
                    results.Add(11);
                    results.Add(17);
                    break;
                case masterFishCategory.Fish:
                    results.Add(7);
                    results.Add(8);
                    results.Add(20);
                    break;
                case masterFishCategory.Food:
                    results.Add(12);
                    results.Add(15);
                    break;
                case masterFishCategory.Nature:
                    results.Add(5);
                    results.Add(13);
                    break;
                case masterFishCategory.Products:
                    results.Add(2);
                    results.Add(3);
                    break;
                case masterFishCategory.Science:
                    results.Add(0);
                    results.Add(14);
                    break;
                case masterFishCategory.Travel:
                    results.Add(16);
                    break;

            }
            // An unlisted category, including None, gets an empty list.
            return results;
        }
    
    }
}
