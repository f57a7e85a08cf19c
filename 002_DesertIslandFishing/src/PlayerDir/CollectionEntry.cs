/*
 * Holds one fish's collection state: whether it has been found and is held, how many were caught
 * and are held, its multiplier counter, which details are unlocked, whether its description was
 * seen, and its best rank. Collection drives it through LandedFish, LandedFishCantHold and
 * tryToRemoveOneFish, and reads it for inventory and display checks. There are two save streams.
 * SaveFishCollectionEntry and LoadFishCollectionEntry cover everything except the multiplier, and
 * SaveV6 and LoadV6 cover the multiplier alone; each reader must mirror its writer's order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode.GameController.CastingMechanic;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.PlayerDir.HeroData;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Tutorials;

using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.HookBait;
using DesertIslandFishing.GeneralUI.ObjectiveSystem;
using DesertIslandFishing.Journal;
using ObjectiveIcon = DesertIslandFishing.GeneralUI.ObjectiveSystem.ObjectiveIcon;


namespace DesertIslandFishing.PlayerDir
{
    class CollectionEntry
    {

        /// <summary>
        /// Set by the first LandedFish and never cleared here. LandedFishCantHold leaves it false,
        /// so a first catch blocked by a full inventory does not count as caught.
        /// </summary>
        private bool HasBeenFound = false;
        /// <summary>
        /// Flag that GetCurrentTotalHeld checks before reading the counter. It is cleared when the
        /// count reaches zero and for the special indices in LandedFish.
        /// </summary>
        private bool IsCurrentlyHeld = false;

        public  SEngine.Objects.NumberObfiscatorV1 TotalCaught;
          /// <summary>
          /// Starts at 100 and returns to 100 on ResetMultipliers; GetMultiplier turns it into a
          /// multiplier in tens.
          /// </summary>
          public SEngine.Objects.NumberObfiscatorV1 MultiplierCatchesLeft;
        /// <summary>
        /// Raised by a first find or by a blocked first catch, and never lowered in this class.
        /// </summary>
        public bool IsNewFind = false;
        public SEngine.Objects.NumberObfiscatorV1 CurrentlyHeld;
        private bool DescriptionUnlocked = false;
        private bool BaitUnlocked = false;
        public bool LocationUnlocked = false;
        private bool DepthUnlocked = false;
        private bool HookUnlocked = false;
        /// <summary>
        /// Only JustClickedOnThisDescription sets this, and it ignores fish that have not been
        /// found.
        /// </summary>
        private bool ThisDescriptionHasBeenSeen;
        /// <summary>
        /// Higher enum values count as better ranks in Try_SetnewRank.
        /// </summary>
        public FishRank  BestRank = FishRank.Unranked;

        /// <summary>
        /// True after any catch attempt on a species, including one blocked by a full inventory.
        /// </summary>
        public bool HasBeenHeld = false;

        public CollectionEntry()
        {
            TotalCaught = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            CurrentlyHeld = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            MultiplierCatchesLeft = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);

            BestRank = FishRank.Unranked;

            int baseMultiplierCatchlimit = 50;

            if (Game1.Rnd.Next(0, 100) < 200)
            {
                baseMultiplierCatchlimit *= 2;
            }

            MultiplierCatchesLeft.SetNewValue(100);
        }

        /// <summary>
        /// Values under 10 read as 0, so a counter of 7 returns 0 and a counter of 40 returns 40.
        /// </summary>
        public int GetMultiplierCatchesLeftUnvallidated(Player player)
        {
                int baseMultOrNone = MultiplierCatchesLeft.GetUnvallidatedValue();

                if (baseMultOrNone < 10)
                {
                    baseMultOrNone = 0;
                }

                // Dr_One sets a floor of 50 after the zeroing above, so a counter of 7 returns 50.
                if (player.Dr_One == true && baseMultOrNone < 50)
                {
                    baseMultOrNone = 50;
                }
                return baseMultOrNone;
        }
        /// <summary>
        /// Marks the entry as held and adds Ve to the held counter.
        /// </summary>
        public void GF(int Ve)
        {
            IsCurrentlyHeld = true;
            CurrentlyHeld.SmartAddValue_MinimumThreshold(false, Ve, 0, 0);
        }

  

        /// <summary>
        /// Turns the multiplier counter into a multiplier. Dr_One raises the counter to at least
        /// 50, which gives a multiplier of 5.
        /// </summary>
        public int GetMultiplier(Player player)
        {
            int BaseMultiplier = MultiplierCatchesLeft.SmartGetValue(true, 0);

            if (player.Dr_One && BaseMultiplier < 50)
            {
                BaseMultiplier = 50;
            }

            // This is a ceiling division by ten: 100 gives 10, 45 gives 5 and 91 gives 10.
            BaseMultiplier += 9;
            BaseMultiplier /= 10; 

            if (BaseMultiplier == 1)//1 is weird because its caught once... its actually a 0 left.
            {
                BaseMultiplier = 0;
            }

            return (BaseMultiplier);
       }

        /// <summary>
        /// Unlocks all five detail flags at once.
        /// </summary>
        public void spentforshow()
        {
            HookUnlocked = true;
            DepthUnlocked = true;
            LocationUnlocked = true;
            BaitUnlocked = true;
            DescriptionUnlocked = true;
        }

        /// <summary>
        /// Unlocks only the bait detail.
        /// </summary>
        public void VideoForSHow()
        {
            BaitUnlocked = true;
        }

        /// <summary>
        /// Stores the rank when it beats the current best or when the current best is Unranked, and
        /// returns whether it was stored. An equal rank returns false.
        /// </summary>
        public bool Try_SetnewRank(FishRank rank)
        {
            if ((int)rank > (int)BestRank || BestRank == FishRank.Unranked)
            {
                    BestRank = rank;


                // Reaching AA or S also unlocks the hook and bait details.
                if (BestRank == FishRank.AA   || BestRank == FishRank.S)
                {
                   HookUnlocked = true;
                   BaitUnlocked = true;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the bait flag for a bait secret and the hook flag for anything else.
        /// </summary>
        public bool WillSHowThisSecret(bool IsBait)
        {
            if (IsBait == true)
            {
                return BaitUnlocked;
            }
            else
            {
                return HookUnlocked;
            }
        }

        /// <summary>
        /// Only the description, bait and hook flags count here; the location and depth flags are
        /// not checked.
        /// </summary>
        public bool StillHasSecrets()
        {
            if (DescriptionUnlocked == false || BaitUnlocked == false || HookUnlocked == false)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false and changes nothing when none are held. Otherwise the held count drops by
        /// one.
        /// </summary>
        public bool tryToRemoveOneFish()
        {
         
            if (CurrentlyHeld.SmartGetValue(false, 0) > 0)
            {
                int BaseHeld = CurrentlyHeld.SmartGetValue(false, 0);
                BaseHeld--;
                CurrentlyHeld.ForceSetNewValue(Game1.Rnd, BaseHeld);

                // Emptying the stack clears the held flag and sets the objective icon's
                // ScrubFishTarget flag.
                if (BaseHeld <= 0)
                {
                    ObjectiveIcon.objContents.ScrubFishTarget = true;
                    IsCurrentlyHeld = false;
                }

                return true;
            }

            return false;

        }

        /// <summary>
        /// Records one catch and returns true only on the species' first catch.
        /// </summary>
        public bool LandedFish(int ThisFishIndex)
        {
            bool HasBeenFirstFound = false;
           

            // Both counters rise even for the special indices below; only the held count is reset
            // afterwards.
            TotalCaught.AddOrRemoveValue(1);

            CurrentlyHeld.AddOrRemoveValue(1);

            if (HasBeenFound == false)
            {
                HasBeenFirstFound = true;
                HasBeenFound = true;
                IsNewFind = true;

            }


            HasBeenHeld = true;

            IsCurrentlyHeld = true;
            // Any real catch unlocks the description, while the bait and hook details stay as they
            // were.
            DescriptionUnlocked = true;

            //lets ensure they cant see these badly.


            if (ThisFishIndex == GameFlags.JournalIndex ||
                ThisFishIndex == GameFlags.TackleBoxCatchIndex ||
                ThisFishIndex == GameFlags.PDAIndex ||
                ThisFishIndex == GameFlags.FishDepthIndex ||
                ThisFishIndex == GameFlags.SelvanexIndex ||
                ThisFishIndex == GameFlags.BaitCataloguIndex ||
                ThisFishIndex == GameFlags.AquariumCatchIndex ||
                ThisFishIndex == GameFlags.ShopIconCatchIndex ||
                ThisFishIndex == GameFlags.ClamIndex ||

                ThisFishIndex == GameFlags.ExpertBaitCatalogue ||
                ThisFishIndex == GameFlags.HookCatalogueIndex ||

                ThisFishIndex == GameFlags.RadarIndex ||
                ThisFishIndex == GameFlags.CustomizationIndex ||
                ThisFishIndex == GameFlags.RateOurGame_CustomerSurveyIndex)
            {
                // For the listed GameFlags indices the held count is forced to zero, so these
                // entries never take an inventory slot in Collection's count.
                CurrentlyHeld.ForceSetNewValue(Game1.Rnd, 0);
                IsCurrentlyHeld = false;
            }

            return HasBeenFirstFound;
        }

        /// <summary>
        /// Used when there was no room. For a species never found, it marks the entry as new and
        /// held-before, but HasBeenCaughtAtLeastOnce stays false.
        /// </summary>
        public void LandedFishCantHold()
        {
            if (HasBeenFound == false)
            {
                HasBeenHeld = false;
                IsNewFind = true;
                HasBeenHeld = true;
            }
        }

        /// <summary>
        /// Reads the held counter rather than the IsCurrentlyHeld flag, with -1 as the fallback
        /// passed to the read.
        /// </summary>
        public bool GetIsCurrentlyHeld()
        {
                 return (CurrentlyHeld.SmartGetValue(true, -1) > 0);
        }

        public bool HasBeenCaughtAtLeastOnce()
        {
            return HasBeenFound;
        }

        public bool GetDescriptionUnlocked()
        {
            return (DescriptionUnlocked);
        }

        public bool ShouldShowSpecialCaughtButNotHeld()
        {
            return HasBeenHeld;
        }

        public void JustClickedOnThisDescription()
        {

            if (HasBeenFound == true)
            {
                ThisDescriptionHasBeenSeen = true;
            }
        }

        public bool IsWaitingToHaveDescriptionViewed()
        {
            if (HasBeenFound == true && ThisDescriptionHasBeenSeen == false)
            {
                return true;
            }
            else
            {

                return false;
            }

        }

        public void ResetMultipliers()
        {
            MultiplierCatchesLeft.ForceSetNewValue(Game1.Rnd, 100);
        }

        public bool HasDescriptionBeenSeen()
        {
            return ThisDescriptionHasBeenSeen;
        }

        /// <summary>
        /// Returns 0 whenever the flag is false, whatever the counter holds.
        /// </summary>
        public int GetCurrentTotalHeld(bool QuickGet)
        {
            if (IsCurrentlyHeld == true)
            {
                return CurrentlyHeld.SmartGetValue(QuickGet, 0);
            }
            else
            {
                return (0);
            }
        }

        /// <summary>
        /// The field order here is the file format. LoadFishCollectionEntry reads the same fields
        /// in the same order, all under key f, with BestRank stored as its int value.
        /// </summary>
        public void SaveFishCollectionEntry(SEngine.Writer writer)
        {
           

            writer.WriteBool("f", HasBeenFound);
            writer.WriteBool("f", IsCurrentlyHeld);
            
            TotalCaught.SaveObfiscator(writer);
            writer.WriteBool("f", IsNewFind);
            CurrentlyHeld.SaveObfiscator(writer);

            writer.WriteBool("f", DescriptionUnlocked);
            writer.WriteBool("f", BaitUnlocked);
            writer.WriteBool("f", LocationUnlocked);
            writer.WriteBool("f", DepthUnlocked);
            writer.WriteBool("f", HookUnlocked);
            writer.WriteBool("f", ThisDescriptionHasBeenSeen);
            writer.WriteInt("f",(int)BestRank);

            writer.WriteBool("f", HasBeenHeld);


        }

        public void LoadFishCollectionEntry(SEngine.Reader reader)
        {
            
            reader.ReadBool("f", ref HasBeenFound);
            reader.ReadBool("f", ref IsCurrentlyHeld);
            TotalCaught.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            reader.ReadBool("f", ref IsNewFind);
            
            CurrentlyHeld.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            reader.ReadBool("f", ref DescriptionUnlocked);
            reader.ReadBool("f", ref BaitUnlocked);
            reader.ReadBool("f", ref LocationUnlocked);
            reader.ReadBool("f", ref DepthUnlocked);
            reader.ReadBool("f", ref HookUnlocked);
            reader.ReadBool("f", ref ThisDescriptionHasBeenSeen);
            int RankTemp = 0;
            reader.ReadInt("f", ref RankTemp);
            // Any saved int is cast back to FishRank without a range check.
            BestRank = (FishRank)RankTemp;
           
            reader.ReadBool("f", ref HasBeenHeld);
        }



        //V6 PatchUpdate 

        public void SaveV6(SEngine.Writer writer)
        {
            // Separate stream holding only the multiplier counter; LoadV6 must be called at the
            // matching point when reading.
            MultiplierCatchesLeft.SaveObfiscator(writer);
        }
        public void LoadV6(SEngine.Reader reader)
        {
            MultiplierCatchesLeft.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }
    }
}
