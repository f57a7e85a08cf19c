/*
 * Provides two lookups for the hook mini-game. GetBaseDifficulty maps the player's selected hook
 * index, and for category hooks the caught fish's master category, to a BaseHookDifficulty wrapped
 * in a HookModInfo; HooksManager reads that value when it builds a game. GetHookSize picks the
 * sprite-sheet rectangle for a hook size, with a frame and a non-frame variant. Both methods are
 * static and keep no state.
 */
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2.HookBalancer;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame
{
    class HookData
    {
        internal static HookModInfo GetBaseDifficulty(CatchCalculator.FishDrop fishdrop , Player player)
        {
            HookModInfo modinfo = new HookModInfo();

            // Indices that no case lists, such as 1 or anything above 12, keep NoChange.
            BaseHookDifficulty difficulty = BaseHookDifficulty.NoChange;

            switch (player.inventory.hookinventory.SelectedHook)
            {
                case 0:
                    difficulty = BaseHookDifficulty.PlusOne;
                    break;

                case 2:
                    difficulty = BaseHookDifficulty.PlusOne;
                    break;

                // Each category hook raises difficulty to PlusThree only when the fish's master
                // category matches. Any other fish leaves it at NoChange.
                case 3: // Entertainment hook
                    if (fishdrop.fish.masterfishckass == masterFishCategory.Entertainment)
                    {
                        difficulty = BaseHookDifficulty.PlusThree;
                    }
                  

                    break;

                case 4: // Nature hook
                    if (fishdrop.fish.masterfishckass == masterFishCategory.Nature)
                    {
                        difficulty = BaseHookDifficulty.PlusThree;
                    }
                    break;


                case 5: // Attire hook
                    switch (fishdrop.fish.masterfishckass)
                    {
                        case masterFishCategory.Attire:
                            difficulty = BaseHookDifficulty.PlusThree;
                            break;
                    }
                    break;

                case 6: // Products hook
                    if (fishdrop.fish.masterfishckass == masterFishCategory.Products)
                    {
                        difficulty = BaseHookDifficulty.PlusThree;
                    }
                    break;


                case 7:
                    difficulty = BaseHookDifficulty.PlusTwo;
                    break;


                case 8: // Science hook
                    if (fishdrop.fish.masterfishckass == masterFishCategory.Science)
                    {
                        difficulty = BaseHookDifficulty.PlusThree;
                    }
                    break;

                case 9: // Travel hook
                    if (fishdrop.fish.masterfishckass == masterFishCategory.Travel)
                    {
                        difficulty = BaseHookDifficulty.PlusThree;
                    }
                    break;

                case 10: // Food hook
                    if (fishdrop.fish.masterfishckass == masterFishCategory.Food)
                    {
                        difficulty = BaseHookDifficulty.PlusThree;
                    }
                    break;


                // Index 11 also raises difficulty to PlusThree only for Food-category fish, the
                // same test as index 10.
                case 11:
                    if (fishdrop.fish.masterfishckass == masterFishCategory.Food)
                    {
                        difficulty = BaseHookDifficulty.PlusThree;
                    }
                    break;


                // HooksManager gives PlusFour an AutoCatch, so with this hook the game succeeds by
                // itself after one second.
                case 12:
                    difficulty = HookV2.HookBalancer.BaseHookDifficulty.PlusFour;
                    break;
            }

            // Only basemodifier is filled in; HookModInfo has no other field.
            modinfo.basemodifier = difficulty;

            return modinfo;
        }


        internal static Rectangle GetHookSize(HookSize hookdata , bool IsFrame)
        {
            // This fallback rectangle is returned for any HookSize that is neither Small nor Big.
            Rectangle rect = new Rectangle(355, 129, 12, 14);

            switch (hookdata)
            {
                // Small and Big give the same rectangles. The frame and non-frame versions are
                // both 108 pixels square and differ only in their Y origin, 233 against 342.
                case HookSize.Small:
                    if(IsFrame)
                    {
                        rect = new Rectangle(257, 233, 108, 108);
                    }
                    else
                    {
                        rect = new Rectangle(257, 342, 108, 108);
                    }
                    break;

                case HookSize.Big:
                    if (IsFrame)
                    {
                        rect = new Rectangle(257, 233, 108, 108);
                    }
                    else
                    {
                        rect = new Rectangle(257, 342, 108, 108);
                    }
                    break;
            }

            return rect;
        }
    }
}
