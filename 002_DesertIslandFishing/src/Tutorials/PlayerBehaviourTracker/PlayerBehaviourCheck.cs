/*
 * Tracks streaks across casts: line snaps in a row, casts without a catch in a row, and repeated
 * casts to the same depth. CastComplete is called once per finished cast; it updates these streaks
 * and then compares the current island's fish list against the bait used. All counters are per
 * instance, and Reset clears them when WasNew is set.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode;

namespace DesertIslandFishing.Tutorials.PlayerBehaviourTracker
{
    class PlayerBehaviourCheck
    {
        int LastDepthCast;
        int SameConsecutiveDepths;
        int PlayerCastingToSameDepthWithNothingToFind;

        int LinesSnapped;
        int Escaped;

        int PlayerCastingToDepthWithUsefullFishButWrongBait;

        public PlayerBehaviourCheck()
        {

        }

        void Reset()
        {
            LastDepthCast = 0;
            SameConsecutiveDepths = 0;
            PlayerCastingToSameDepthWithNothingToFind = 0;
            LinesSnapped = 0;
            Escaped = 0;
            PlayerCastingToDepthWithUsefullFishButWrongBait = 0;
        }

        /// <summary>
        /// Trades are scrubbed before any tracking, and Reset runs before the counters change, so
        /// the current cast still counts: a snapped line after a reset leaves LinesSnapped at 1.
        /// </summary>
        public void CastComplete(Player player, FishDrop fishdrop, bool WasCaught, bool _LineSnapped, bool WasNew)
        {
            player.trades.ScrubTrades(player, player.exlaims);
            if (WasNew)
            {
                Reset();
            }

            // LinesSnapped and Escaped are streaks: a cast without a snap, or with a catch, puts
            // the matching counter back to 0.
            if (_LineSnapped)
            {
                LinesSnapped++;
            }
            else
            {
                LinesSnapped = 0;
            }

            if (WasCaught)
            {
                Escaped = 0;
            }
            else
            {
                Escaped++;
            }

            // LastDepthCast starts at 0, so repeats count from the second cast to one depth. Five
            // casts in a row to depth 2 give 0, 1, 2, 3, 4, and only the fifth passes the check
            // below.
            if (LastDepthCast != player.livestats.CurrentDepth)
            {
                SameConsecutiveDepths = 0;
                LastDepthCast = player.livestats.CurrentDepth;
            }
            else
            {
                SameConsecutiveDepths++;
            }

            // The island enum value is used as an index into fishbyisland and is bounds-checked
            // before either scan.
            int islandacc = (int)GameFlags.GetIslandName();
            if (SameConsecutiveDepths > 3)
            {
                //the player is recasting to this depth over and over 
                //if they have not caught any fish at this depth
                FishRarity ultoimatefishrare = FishRarity.UltraRare;
                int NumberOfUnheldFishOfThisDepth = 0;
                // Scans the current island's fish, counting those with none held and keeping the
                // smallest rarity value among them, starting from UltraRare.
                if (islandacc > -1 && islandacc < player.fishdata.fishbyisland.Length )
                {
                    for (int f = 0; f < player.fishdata.fishbyisland[islandacc].fish.Count; f++)
                    {
                        //this is an unheld fish of this depth
                        if (player.collection.HowManyOfTheseFIshAreHeld(player.fishdata.fishbyisland[(int)GameFlags.GetIslandName()].fish[f], true) == 0)
                        {

                            NumberOfUnheldFishOfThisDepth++;
                            FishRarity ThisFishRare = player.fishdata.fishbyisland[(int)GameFlags.GetIslandName()].fish[f].GetRarity();
                            if (ThisFishRare < ultoimatefishrare)
                            {
                                ultoimatefishrare = ThisFishRare;
                            }
                        }
                        // This test sits inside the loop, so it runs for every fish after the
                        // first unheld one is found, using the lowest rarity seen so far.
                        if (NumberOfUnheldFishOfThisDepth != 0)
                        {
                            //This depth has some fish we have not caught

                            //now check if the fish of this rarity can be caught on this bait type.

                            if (fishdrop.BaitIndexUsed_ForBahviourTrack > -1)
                            {
                                // Compares the rarity's integer value with the HookGame value of
                                // the bait used; a negative bait index skips the comparison.
                                if ((int)ultoimatefishrare > player.livestats.hookbaitdata.Baits[fishdrop.BaitIndexUsed_ForBahviourTrack].HookGame)
                                {
                                    // Each rarity then checks its own bait indices: fish flakes
                                    // for Rare, index 10 as well for veryRare, and sashimi mix as
                                    // well for UltraRare.
                                    if (ultoimatefishrare == FishRarity.Rare)
                                    {
                                        if (fishdrop.BaitIndexUsed_ForBahviourTrack == GameFlags.DefaultBait_FishFlakes)
                                        {
                                            //they have no useful bait

                                        }
                                    }
                                    else if (ultoimatefishrare == FishRarity.veryRare)
                                    {
                                        if (fishdrop.BaitIndexUsed_ForBahviourTrack == GameFlags.DefaultBait_FishFlakes ||
                                            fishdrop.BaitIndexUsed_ForBahviourTrack == 10
                                            )
                                        {
                                            //they have no useful bait
                                        }
                                    }
                                    else if (ultoimatefishrare == FishRarity.UltraRare)
                                    {
                                        if (fishdrop.BaitIndexUsed_ForBahviourTrack == GameFlags.DefaultBait_FishFlakes ||
                                            fishdrop.BaitIndexUsed_ForBahviourTrack == 10 ||
                                            fishdrop.BaitIndexUsed_ForBahviourTrack == GameFlags.DefaultBait_SashimiMix

                                            )
                                        {
                                            //they have no useful bait
                                        }
                                    }

                                }


                            }

                        }
                    }
                }

            }
            // Separately from the depth streak, baits 23, 24 and 25 each count every fish on the
            // island of Rare, veryRare or UltraRare rarity respectively, held or not, and compare
            // the total with zero.
            if (islandacc > -1 && islandacc < player.fishdata.fishbyisland.Length)
            {
                if (fishdrop.BaitIndexUsed_ForBahviourTrack == 23)
                {

                    int NumberOfUnheldFishOfThisDepth = 0;
                    
                    for (int f = 0; f < player.fishdata.fishbyisland[(int)GameFlags.GetIslandName()].fish.Count; f++)
                    {
                       if( player.fishdata.fishbyisland[(int)GameFlags.GetIslandName()].fish[f].GetRarity() == FishRarity.Rare)
                        {
                            NumberOfUnheldFishOfThisDepth++;

                        }
                    }
                    if (NumberOfUnheldFishOfThisDepth==0)
                    {
                        //this bait is useless at this depth!
                    }
                }
                else if (fishdrop.BaitIndexUsed_ForBahviourTrack == 24)
                {
                    int NumberOfUnheldFishOfThisDepth = 0;

                    for (int f = 0; f < player.fishdata.fishbyisland[(int)GameFlags.GetIslandName()].fish.Count; f++)
                    {
                        if (player.fishdata.fishbyisland[(int)GameFlags.GetIslandName()].fish[f].GetRarity() == FishRarity.veryRare)
                        {
                            NumberOfUnheldFishOfThisDepth++;

                        }
                    }
                    if (NumberOfUnheldFishOfThisDepth == 0)
                    {
                        //this bait is useless at this depth!
                    }
                }
                else if (fishdrop.BaitIndexUsed_ForBahviourTrack == 25)
                {
                    int NumberOfUnheldFishOfThisDepth = 0;

                    for (int f = 0; f < player.fishdata.fishbyisland[(int)GameFlags.GetIslandName()].fish.Count; f++)
                    {
                        if (player.fishdata.fishbyisland[(int)GameFlags.GetIslandName()].fish[f].GetRarity() == FishRarity.UltraRare)
                        {
                            NumberOfUnheldFishOfThisDepth++;

                        }
                    }
                    if (NumberOfUnheldFishOfThisDepth == 0)
                    {
                        //this bait is useless at this depth!
                    }
                }
            }
        }
    }

}
