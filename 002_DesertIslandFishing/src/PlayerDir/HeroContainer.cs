/*
 * Keeps the progress of a fixed set of nine heroes and answers gameplay, menu and save questions
 * about them. Each HeroStatus sits in an array indexed by its Hero_Or_FriendName value cast to
 * int, and the player's per-hero rod info in player.inventory.rodinfo is read with the same index.
 * Most fishing queries act on the currently selected hero rather than on a passed hero. Callers
 * must set the selection, and call NewCharacterSelected to move to that hero's island and screen,
 * before those calculations run. The fishing methods turn the selected hero's strength, accuracy,
 * skill and level into timings, bar widths, force and break values. The save and load pairs write
 * and read the selection, a count and every status, in matching order.
 */
using System;
using System.Collections.Generic;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Rods;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.PalmPilot.Options;
using DesertIslandFishing.HeroSelection.revisedHeroSelect;
using SEngine;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.PlayerDir
{
    class HeroContainer
    {
        /// <summary>
        /// One status per hero, created by Initialize. Position i belongs to the hero whose enum
        /// value is i, so any hero value outside 0..8 throws IndexOutOfRangeException on lookup.
        /// </summary>
        HeroStatus[] herostatuses;


        /// <summary>
        /// The hero that the fishing, rod and intro methods act on. It starts as AlexSelkirk and is
        /// replaced by the two setters and by LoadHeroContainer.
        /// </summary>
        Hero_Or_FriendName CurentlySelectedHero;

        public HeroContainer()
        {
            CurentlySelectedHero = Hero_Or_FriendName.AlexSelkirk;
            // Initialize must run here because every other member indexes herostatuses without a
            // null check.
            Initialize();


        }

        /// <summary>
        /// Runs the same scan as GetCharacterToShowIntro and reduces it to yes or no: true when any
        /// unlocked hero has an intro still to show.
        /// </summary>
        public bool HasIntroToPlay()
        {
            if (GetCharacterToShowIntro() != Hero_Or_FriendName.None)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// returns true if intro to character is not played yet
        /// </summary>
        /// <param name="hero"></param>
        /// <returns></returns>
        public bool DoesThisCharacterHaveAnIntroToPlay(Hero_Or_FriendName hero)
        {
           // Reads only the IntroShown flag, so it also answers true for heroes that are still
           // locked.
           return !herostatuses[(int)hero].IntroShown;
        }

        public void HPP(Hero_Or_FriendName hero)
        {
            // Unlocks the given hero through its status's gift-pack unlock.
            herostatuses[(int)hero].UnlockFromGiftPack();
        }

        public void gGP(Hero_Or_FriendName hero)
        {
            herostatuses[(int)hero].gGP();

           
        }

        public int GetSparePoints()
        {
            // Sums points over unlocked heroes only, giving 0 when none are unlocked. Unlock state
            // comes from each status alone, so the TreasureHunter tutorial rule in
            // IsThisHeroUnlocked does not apply here.
            int Skillpoints = 0;
            for (int i = 0; i < herostatuses.Length; i++)
            {
                if (herostatuses[i].IsThisHeroUnlocked())
                {
                    Skillpoints += herostatuses[i].GetPoints();
                }
            }
            return Skillpoints;
        }

        public void Unl_HGP(Hero_Or_FriendName hero)
        {
            herostatuses[(int)hero].GPU();

            
        }

        public void GSk_HGP(Hero_Or_FriendName hero, HeroSkillType Skl, int Value)
        {
            // Passes the skill type and value straight to the given hero's status.
            herostatuses[(int)hero].GSk_HGP(Skl, Value);
        }

        public void UP(Hero_Or_FriendName hero)
        {
            // Forwards to the same status call that gGP makes, for the given hero.
            herostatuses[(int)hero].gGP();


        }

        public bool SelectedHeroHasPet()
        {
            // Reads the pet flag of the selected hero.
            return herostatuses[(int)CurentlySelectedHero].HasPet();
        }

        public bool TradesHaveStartedWithThisHero(Hero_Or_FriendName hero)
        {
            return herostatuses[(int)hero].TradesHaveStartedWithThisHero();
        }
        public void LinkedAccountUnlock(bool IsVikings, Player player)
        {
            // Only Eric can be unlocked through a linked account, and only when he is still
            // locked.
            if (IsVikings)
            {
                if (!herostatuses[(int)Hero_Or_FriendName.Eric].IsThisHeroUnlocked())
                {
                    herostatuses[(int)Hero_Or_FriendName.Eric].LinkedAccountUnlock(IsVikings, player);
                }
            }
        }


        public int GetTotalHeroesUnlocked(out int TotalPossibleHeroes)
        {
            // Counts unlocked heroes and reports through TotalPossibleHeroes the array length
            // minus one. With nine statuses that is 8, while the returned count can reach all nine
            // entries.
            TotalPossibleHeroes = 0;
            
            int ToReturn=0;
            for (int i = 0; i < herostatuses.Length; i++)
            {
                TotalPossibleHeroes += 1;
                if (herostatuses[i].IsThisHeroUnlocked())
                {
                    ToReturn++;
                }
            }
            TotalPossibleHeroes -= 1;
            return ToReturn;
        }


        public Boolean AddSkillPoint(Hero_Or_FriendName heroname, int PointsToAdd, HeroSkillType skilltype)
        {
            // Only the three trainable stats receive points. Any other skill type, such as Level,
            // changes nothing but still returns the status's VallidateLevel result.
            switch (skilltype)
            {
                case HeroSkillType.Accuracy:
                    herostatuses[(int)heroname].AddAccuracy(PointsToAdd);
                    break;
                case HeroSkillType.Skill:
                    herostatuses[(int)heroname].AddSkill(PointsToAdd);
                    break;
                case HeroSkillType.Strength:
                    herostatuses[(int)heroname].AddStrength(PointsToAdd);
                    break;
            }
            return herostatuses[(int)heroname].VallidateLevel();
        }


        public void PurchaseIAPhero(Player player)
        {
            herostatuses[(int)player.livestats.hr].isp(player);
        }
        /// <summary>
        /// this loops through and finds the highest character level
        /// </summary>
        /// <returns></returns>
        public int GetHighestHeroLevel()
        {
            // Starts at 0 and scans every hero, locked or not, so the result is never below 0.
            int Level = 0;
            for (int i = 0; i < herostatuses.Length; i++)
            {
                int myLevel = herostatuses[i].GetLevel(false);
                if (myLevel > Level)
                {
                    Level = myLevel;
                }
            }
            return Level;
        }


        /// <summary>
        /// this checks if the hero can use this particular rod
        /// </summary>
        /// <param name="RodIndex"></param>
        /// <param name="CurrentHeroLevel"></param>
        /// <param name="MinLevel"></param>
        /// <returns></returns>
        public bool HeroCanUseThisRod(int RodIndex, out int CurrentHeroLevel, out int MinLevel)
        {
            // Compares the selected hero's level (QuickGet false) with the rod's ReqLevel. For
            // example, level 12 against ReqLevel 15 returns false, and both values are reported
            // through the out parameters. RodIndex must be a valid index into RodData.rod_entries.
            CurrentHeroLevel = herostatuses[(int)CurentlySelectedHero].GetLevel(false);
            MinLevel = RodData.rod_entries[RodIndex].ReqLevel;
            if (CurrentHeroLevel >= MinLevel)
            {
                return true;
            }
            return false;
        }

        public void SetCurentlySelectedHero(Hero_Or_FriendName _CurentlySelectedHero)
        {
            // Changes only the field. Island and game state follow only when NewCharacterSelected
            // is called afterwards.
            CurentlySelectedHero = _CurentlySelectedHero;

        }

        public Hero_Or_FriendName GetCurentlySelectedHero()
        {
            return CurentlySelectedHero;
        }

        /// <summary>
        /// COuld be done better, but after you have played its intro make sure its set to true
        /// </summary>
        public void JustPlayedIntro()
        {
            // Marks only the selected hero. NewCharacterSelected also sets this flag by itself.
            herostatuses[(int)CurentlySelectedHero].IntroShown = true;
           
        }
        public Hero_Or_FriendName GetCharacterToShowIntro()
        {
            Hero_Or_FriendName Value = Hero_Or_FriendName.None;
            // Scans in enum order and returns the first hero that is unlocked and has IntroShown
            // false, or None when there is none. This order decides which intro plays first when
            // several are pending.
            for (int i = 0; i < herostatuses.Length; i++)
            {
                if (herostatuses[i].IsThisHeroUnlocked())
                {
                    if (!herostatuses[i].IntroShown)
                    {
                        return (Hero_Or_FriendName)i;
                    }
                }
               
            }

            return Value;
        }

        public int GetCurrentHerosRodIndex(Player player)
        {
            // Rod indexes live in the player's per-hero rod info. The hero is taken from
            // player.herocontainer, not from this instance's field.
            return player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetCurrentHerosRodIndex(player);            
        }

        public int GetSpecificHerosRodIndex(Hero_Or_FriendName hero, Player player)
        {
            // Asks that hero's rod info entry for its rod index, independent of the current
            // selection.
            return player.inventory.rodinfo[(int)hero].GsetRodIndexForThisHero(hero);

        }

        public void LandedFish(Hero_Or_FriendName hero)
        {
            herostatuses[(int)hero].LandedFish();
        }

        public int GetCurrentHeroSkillRaw()
        {
            return herostatuses[(int)CurentlySelectedHero].GetSkill(false);
        }



        public string GetUnlockMeString(Hero_Or_FriendName hero)
        {
            return herostatuses[(int)hero].GetUnlockMeString();
        }


        /// <summary>
        /// just used when not packing, should never be called this, just for 
        /// testing
        /// </summary>
        public void DebugAddRandomSkillPointToActiveHero()
        {
            herostatuses[(int)CurentlySelectedHero].DebugAddRandomSkillPointToActiveHero();
        }

        /// <summary>
        /// THERE WILL BE NO LEVEL CHECK ON THIS, so make sure
        /// hero is selected correctly if required
        /// </summary>
        /// <returns></returns>
        public int GetSelectedHeroLinWidth(float Percent, Player player)
        {
            // Computes the cast bar width for Percent from the selected hero's rod info and its
            // current rod index.
            return player.inventory.rodinfo[(int)CurentlySelectedHero].GetCastBarWidth(Percent, player.inventory.rodinfo[(int)GetCurentlySelectedHero()].GetCurrentHerosRodIndex(player));
        }

        public int GetSelectedHeroLinMetersPerSet(Player player)
        {
            // Uses the same lookup as the width, but asks for meters per line segment.
            return player.inventory.rodinfo[(int)CurentlySelectedHero].GetMetersPerSegement(player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetCurrentHerosRodIndex(player));
        }



        /// <summary>
        /// returns true if the hero has messages and they havent been read yet
        /// </summary>
        /// <param name="island"></param>
        /// <returns></returns>
        public Boolean DoesThisHeroHaveMessagesToRead(IslandName island)
        {
            // Maps the island to its hero first. Returns true on the first unread post; an empty
            // post list gives false.
            Hero_Or_FriendName hero = IslandData.GetIslandNameToHero(island);
            for (int i = 0; i < herostatuses[(int)hero].WallPosts.Count; i++)
            {
                if (!herostatuses[(int)hero].WallPosts[i].HasBeenRead)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts read posts. Total comes from PostData.GetMaxPosts for that hero rather than from
        /// the list size, so read posts are measured against every post the hero can have.
        /// </summary>
        public int GetMessagesRecieved(IslandName island, out int Total)
        {
            int ToReturn = 0;
            Hero_Or_FriendName hero = IslandData.GetIslandNameToHero(island);
            for (int i = 0; i < herostatuses[(int)hero].WallPosts.Count; i++)
            {
                if (herostatuses[(int)hero].WallPosts[i].HasBeenRead)
                {
                    ToReturn++;
                }
            }
            Total = PostData.GetMaxPosts(hero);
            return ToReturn;
        }

        /// <summary>
        /// returns the hero level for a script text
        /// </summary>
        /// <param name="island"></param>
        /// <returns></returns>
        public int GetHeroLevel(IslandName island, bool QUickGet = true)
        {
            // Maps the island to its hero, then returns that hero's level. QUickGet defaults to
            // true here.
            return herostatuses[(int)IslandData.GetIslandNameToHero(island)].GetLevel(QUickGet);
        }
        public float GetHookBiteTolleranceForSelectedHero()
        {
            return herostatuses[(int)CurentlySelectedHero].GetHookBiteTolleranc();
        }

        public void TradeWasCompleted(Hero_Or_FriendName Specialhero, Trades trades, Player player)
        {
            // Every status receives the completed trade along with the special hero, not only the
            // special hero's own status.
            for (int i = 0; i < herostatuses.Length; i++)
            {
                herostatuses[i].TradeCompleted(trades, Specialhero, player);
            }
        }

        /// <summary>
        /// THIS WILL LOOP THROUGH AND FIND A HERO PERFECT FOR THE TRADE
        /// </summary>
        /// <param name="trade"></param>
        /// <param name="player"></param>
        /// <param name="catchtype"></param>
        /// <returns></returns>
        public Hero_Or_FriendName GetHeroForTrade(Trades trade, Player player, CatchType catchtype)
        {
            Hero_Or_FriendName ToReturn = Hero_Or_FriendName.None;
            List<Hero_Or_FriendName> possibleoutcomes = new List<Hero_Or_FriendName>();


            // Gathers every hero whose status accepts the trade. None gives None, one gives that
            // hero, and several give a uniform random pick because Next excludes its upper bound:
            // three candidates draw index 0, 1 or 2.
            for (int i = 0; i < herostatuses.Length; i++)
            {
                if (herostatuses[i].CanUseHeroInTrade(trade, player, catchtype))
                {
                    possibleoutcomes.Add((Hero_Or_FriendName)i);
                }
            }

            if (possibleoutcomes.Count > 0)
            {
                ToReturn = possibleoutcomes[0];
                if (possibleoutcomes.Count > 1)
                {
                    ToReturn = possibleoutcomes[Game1.Rnd.Next(0, possibleoutcomes.Count)];
                }
            }

            return ToReturn; 
        }


        public void GetTensionMultiplier(Hero_Or_FriendName hero, bool QuickGet, float OtherStrength, out int NumberPerwaves, out float IncrementPerWave, out float LongWaitTime, out float ShortWaitTime, out float LengthOfTimeBeforeSnap, out float HoldTimeForAlert, int FishIndex, Player player)
        {
            // Accuracy and strength are read from the currently selected hero.
            float accuracy = herostatuses[(int)CurentlySelectedHero].GetAccuracy(QuickGet);
            float strength = herostatuses[(int)CurentlySelectedHero].GetStrength(QuickGet);

            float total;
            // With balancing on, total is (accuracy + strength + 13) / OtherStrength; otherwise it
            // is (accuracy + strength) / (OtherStrength * 2). For example, accuracy 2, strength 2
            // and OtherStrength 4 without balancing give total 0.5.
            if (FlagSettings.UseAlsaraBalancing)
            {
                total = (accuracy + strength + 13) / OtherStrength;
            }
            else
            {
                total = (accuracy + strength ) / (OtherStrength * 2);
            }

             // Both waits scale with total: total 0.5 gives LongWaitTime 1.5 and ShortWaitTime
             // 0.6.
             LongWaitTime = total * 3;
             ShortWaitTime = total * 1.2f;

            // A long wait under 2 is traded for more waves. LongWaitTime 1.5 gives (int)((0.5 * 5)
            // + 1) = 3 waves, and the wait is set to 1. Otherwise the wave count cycles 0, 1, 2
            // with the fish index.
            if (LongWaitTime < 2)
            {
                NumberPerwaves = (int)(((2 - LongWaitTime) * 5) + 1);
                LongWaitTime = 1f;
               
            }
            else
            {
                NumberPerwaves = FishIndex % 3;
            }
            // A total under 1 lengthens the alert hold, capped at 3: total 0.5 gives 2 * 2 = 4,
            // clamped to 3. A larger total gives 2 minus total, floored at 1, so total 1.5 gives
            // 1.
            HoldTimeForAlert = 2f;
            if (total < 1)
            {
                HoldTimeForAlert *= (1f / total);
                if (HoldTimeForAlert > 3)
                {
                    HoldTimeForAlert = 3f;
                }
            }
            else
            {
                HoldTimeForAlert -= total;
                if (HoldTimeForAlert < 1f)
                {
                    HoldTimeForAlert = 1f;
                }
            }

            // The snap delay is total plus 0.1, clamped to 0.19..1.5, so total 0.5 gives 0.6.
            LengthOfTimeBeforeSnap = total;
            LengthOfTimeBeforeSnap += 0.1f;

            if (LengthOfTimeBeforeSnap < 0.19f)
            {
                LengthOfTimeBeforeSnap = 0.19f;
            }
            else if (LengthOfTimeBeforeSnap > 1.5f)
            {
                LengthOfTimeBeforeSnap = 1.5f;
            }


             // For fish with MinDepth under 50, the long wait blends toward a per-fish time.
             // AdditionalTime = (index % 6 / 6 * 0.3 + 0.2) * Time, then LongWaitTime =
             // LongWaitTime * (MinDepth / 50) + AdditionalTime * (1 - MinDepth / 50). For MinDepth
             // 25, remainder 3 and Time 2, the additional time is 0.7, and a wait of 1 becomes 0.5
             // + 0.35 = 0.85.
             if (player.fishdata.fish[FishIndex].MinDepth < 50)
             {
                 int LocalIndex = player.fishdata.fish[FishIndex].THisFishIndex % 6;

                 float AdditionalTime = (float)LocalIndex;

                 AdditionalTime /= 6f;
                 AdditionalTime *= 0.3f;

                 AdditionalTime += 0.2f;

                 AdditionalTime *= player.fishdata.fish[FishIndex].Time;

                 float Percentagetofish = player.fishdata.fish[FishIndex].MinDepth / 50f;
                 LongWaitTime *= Percentagetofish;

                 AdditionalTime *= (1f - Percentagetofish);
                 LongWaitTime += AdditionalTime;

                 // Fish shallower than 20 override the alert hold with 1.5 plus 0.1 per unit below
                 // 20, without the earlier 1..3 clamp; MinDepth 10 gives 2.5.
                 if (player.fishdata.fish[FishIndex].MinDepth < 20)
                 {
                     HoldTimeForAlert = 1.5f;
                     HoldTimeForAlert += (20 - player.fishdata.fish[FishIndex].MinDepth) * 0.1f;
                 }

            }
           
            IncrementPerWave = (1f);
        }

        public void ModifyBarWidth(ref float BarSize, int FishLevel)
        {
            // Only heroes below the fish level lose bar width: it is halved, then divided by one
            // plus the level gap. Level 5 against fish level 7 gives 0.5 * 1/3, a sixth of the
            // bar.
            int level = herostatuses[(int)CurentlySelectedHero].GetLevel(false);
            if (level < FishLevel)
            {
                BarSize *= 0.5f;
                BarSize *= 1f / (1f + (FishLevel - level));
           }
        }



        public void ModifyFishForce(ref float FishForce, int FishLevel, int FishIndex)
        {
            // Heroes below the fish level face force doubled, then multiplied by one plus the
            // level gap. Level 5 against fish level 7 multiplies force by 6, and the anchovy index
            // multiplies that by a further 10, to 60.
            int level = herostatuses[(int)CurentlySelectedHero].GetLevel(true);
            if (level < FishLevel)
            {
                FishForce *= 2;
                FishForce *= 1f+(FishLevel - level);
                // TOP THE MONSTER
                if (FishIndex == GameFlags.Anchovy)
                {
                    FishForce *= 10;
                }
            }
        }

        public float GetStrengthRatio(int FishLevel, CatchCalculator.FishDrop fishdrop, int HookIndex, Player player)
        {
            // Hook index 0 adds no hook strength. Higher indexes pass that hook's Stre to
            // GetStrength as the extra level.
            int HookStrength = 0;
            if (HookIndex > 0)
            {
                HookStrength = player.livestats.hookbaitdata.Hooks[HookIndex].Stre;
            }
            float PlayerStrength = GetStrength(false, HookStrength);

            float FishForce =  fishdrop.fish.Strength;
            // ModifyFishForce raises the fish force using the fish's own Difficulty, while the
            // too-strong check below uses the FishLevel argument.
            ModifyFishForce(ref FishForce, fishdrop.fish.Difficulty, fishdrop.fish.THisFishIndex);

            // The ratio is a third of force over strength: force 90 against strength 45 gives
            // 0.666. A value above 1 drops to 0, and a fish above the hero's level forces 1, so a
            // ratio above 1 is never returned.
            float Ratio = (FishForce / PlayerStrength);

            Ratio *= 0.333f;

            if (Ratio > 1)
            {
                Ratio = 0f;
            }

            if (GetThisFishIsTooStrong(FishLevel))
            {
                Ratio = 1f;
            }



            return Ratio;
        }

        public bool GetThisFishIsTooStrong(int FishLevel)
        {
            // Compares the selected hero's level (QuickGet true) with FishLevel. Equal levels do
            // not count as too strong.
            if (herostatuses[(int)CurentlySelectedHero].GetLevel(true) < FishLevel)
            {
                return true;
            }
            else
                return false;
        }

        public float GetBreakTime(int FishLevel, ref bool HasHitGreenAtLeastOnceThisCatch, ref int Special_Lives_IsOneLess, ref float ShakerSpeed, Player player, Fish fish)
        {
            int level = herostatuses[(int)CurentlySelectedHero].GetLevel(true);
            // ShakerSpeed is reset to 1 on every call. The base time comes from the fish. A hero
            // below the fish level quadruples ShakerSpeed and sets
            // HasHitGreenAtLeastOnceThisCatch, and a selected hook above index 0 adds its
            // LineSTrength to the time.
            ShakerSpeed = 1f;
            float ToReturn = fish.GetBreakTime();
            if (level < FishLevel)
            {
                ShakerSpeed = 4f;
                HasHitGreenAtLeastOnceThisCatch = true;
            }
            if (player.inventory.hookinventory.SelectedHook_ForFishDrop > 0)
            {
                ToReturn += player.livestats.hookbaitdata.Hooks[player.inventory.hookinventory.SelectedHook_ForFishDrop].LineSTrength;
            }

            return ToReturn;
        }

        private void ApplyDifficultyMultiplier(Hero_Or_FriendName hero)
        {
            int level = herostatuses[(int)CurentlySelectedHero].GetLevel(false);
        }
        /// <summary>
        /// THIS DEALS WITH ALL THE INITIALALZING STUFF
        /// </summary>
        /// 
        private void Initialize()
        {
            // Builds nine fresh statuses, each constructed with the hero whose enum value matches
            // its index. LoadHeroContainer also calls this to discard earlier state before
            // reading.
            herostatuses = new HeroStatus[9];
            for (int i = 0; i < herostatuses.Length; i++)
            {
                herostatuses[i] = new HeroStatus((Hero_Or_FriendName)i);
            }
        }

        /// <summary>
        /// the options are accuracy, level, skill, strength
        /// </summary>
        /// <param name="skilltype"></param>
        /// <returns></returns>
        public int GetStats(bool QuickGet, Hero_Or_FriendName hero, HeroSkillType skilltype)
        {
            // Unknown skill types fall to the default and return 0.
            switch (skilltype)
            {
                case HeroSkillType.Accuracy:
                    return herostatuses[(int)hero].GetAccuracy(QuickGet);
                case HeroSkillType.Level:
                    return herostatuses[(int)hero].GetLevel(QuickGet);
                case HeroSkillType.Skill:
                    return herostatuses[(int)hero].GetSkill(QuickGet);
                case HeroSkillType.Strength:
                    return herostatuses[(int)hero].GetStrength(QuickGet);
                default:
                    break;
            }
            return 0;
        }



        public Hero_Or_FriendName GetSelectedHero()
        {
            // Returns the same field as GetCurentlySelectedHero.
            return CurentlySelectedHero;
        }

        /// <summary>
        /// this funciton will be called when a hero is selected
        /// </summary>
        public void NewCharacterSelected()
        {
            // Sets the island for the selected hero. Heroes with no case here, such as None, leave
            // the island unchanged.
            switch (CurentlySelectedHero)
            {
                case Hero_Or_FriendName.ArcticGuy:
                    GameFlags.SetIslandName(DesertIslandFishing.WorldRenderer.Island.IslandName.AntarticaIsland);
                    break;
                case Hero_Or_FriendName.AlexSelkirk:
                    GameFlags.SetIslandName(DesertIslandFishing.WorldRenderer.Island.IslandName.BasicStartingIsland);
                    break;
                case Hero_Or_FriendName.Wizard:
                    GameFlags.SetIslandName(DesertIslandFishing.WorldRenderer.Island.IslandName.SwampIsland);
                    break;
                case Hero_Or_FriendName.Teata:
                    GameFlags.SetIslandName(DesertIslandFishing.WorldRenderer.Island.IslandName.KiribatiIsland);
                    break;
                case Hero_Or_FriendName.CoralPerson:
                    GameFlags.SetIslandName(DesertIslandFishing.WorldRenderer.Island.IslandName.CoralIsland);
                    break;
                case Hero_Or_FriendName.VikingPerson:
                    GameFlags.SetIslandName(DesertIslandFishing.WorldRenderer.Island.IslandName.VikingIsland);
                    break;
                case Hero_Or_FriendName.TreasureHunter:
                    GameFlags.SetIslandName(DesertIslandFishing.WorldRenderer.Island.IslandName.TreasureIsland);
                    break;
                case Hero_Or_FriendName.Eric:
                    GameFlags.SetIslandName(DesertIslandFishing.WorldRenderer.Island.IslandName.EricsIsland);
                    break;
                case Hero_Or_FriendName.WinnerGuy:
                    GameFlags.SetIslandName(DesertIslandFishing.WorldRenderer.Island.IslandName.WinnersIsland);
                    break;
            }
            // dont do this while downloading

            {
                // The intro and menu switch is skipped in radar view, and while the palm pilot
                // options screen is in its cloud save state.
                if (Game1.gamestate != GAMESTATE.PalmPilot || (OptionsManager.optionsstate != OptionsTState.CloudSave))
                    if (Game1.gamestate != GAMESTATE.RadarView)
                    {
                        // On the first visit, marks the intro shown and moves the game to logo
                        // setup unless that is already the next state. Later visits go straight to
                        // menu setup.
                        if (herostatuses[(int)CurentlySelectedHero].IntroShown == false)
                        {
                            herostatuses[(int)CurentlySelectedHero].IntroShown = true;
                            if (Game1.GetNextGameState() != GAMESTATE.LogoScreenSetUp)
                            {
                                Game1.gamestate = GAMESTATE.LogoScreenSetUp;
                            }
                        }
                        else
                        {
                            Game1.gamestate = GAMESTATE.MenuSetUp;
                        }
                    }
            }
        }


        /// <summary>
        /// The winner hero fishes Winners Island with the super rod.
        /// </summary>
        public void SetWinnRod(Player player)
        {
            // Works on WinnerGuy's rod info whatever hero is selected. The super rod is unlocked
            // first, then made that hero's selected rod.
            HeroData.RodInfo winnerrods = player.inventory.rodinfo[(int)Hero_Or_FriendName.WinnerGuy];
            winnerrods.ForceUnlockThisRod(RodType.SuperRod);
            winnerrods.SetSeletcedROdForSpecificHero(Hero_Or_FriendName.WinnerGuy, (int)RodType.SuperRod, player);
        }

        public void SetSelectedFriendHero(Hero_Or_FriendName newfriend)
        {
            // Same plain assignment as SetCurentlySelectedHero, with no island or state change.
            CurentlySelectedHero = newfriend;
        }

        public int GetMaxPossibleLineLengthForLevelledHero(Hero_Or_FriendName herotype, bool QuickGet, Player player)
        {
          return RodData.GetMaxRodDepthForLevel(player, herotype, QuickGet);
      }

        public int GetLineLength(Hero_Or_FriendName herotype, bool QuickGet, Player player)
        {
            // Picks the rod info by the selected hero on player.herocontainer, then passes
            // herotype and QuickGet through to it.
            return (player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetLineLength(herotype, QuickGet));
        }
        public int GetStrengthForBarDisplay(Hero_Or_FriendName hero, bool QuickGet = true)
        {
            return herostatuses[(int)hero].GetStrength(QuickGet);
        }
        public int GetSkillLevelForBarDisplay(Hero_Or_FriendName hero, bool QuickGet = true)
        {
            return herostatuses[(int)hero].GetSkill(QuickGet);
        }

        public int GetAccuracyLevelForBarDisplay(Hero_Or_FriendName hero, bool QuickGet = true)
        {
            return herostatuses[(int)hero].GetAccuracy(QuickGet);
        }
        public int GetLevelLevelForBarDisplay(Hero_Or_FriendName hero, bool QuickGet = true)
        {
            return herostatuses[(int)hero].GetLevel(QuickGet);
        }

        public int GetPointsRequiredForNextLevel(Hero_Or_FriendName hero, bool QuickGet = true)
        {
            // The stat total is compared with the cumulative total required for the next level.
            int Total = GetStrengthForBarDisplay(hero,QuickGet);
            Total += GetSkillLevelForBarDisplay(hero, QuickGet);
            Total += GetAccuracyLevelForBarDisplay(hero, QuickGet);
            int FinalLevel = GetLevelLevelForBarDisplay(hero, QuickGet) + 1;

            int RequiredTotal = 0;
            // Requirement tiers for L = current level + 1 are: 2L up to 50; 100 + 3(L - 50) up to
            // 75 (175 at 75); 175 + 4(L - 75) up to 90 (235 at 90); a fixed table for 91 to 99;
            // and 235 beyond 99. For example, level 60 with stats summing to 120 needs 100 + 33 -
            // 120 = 13 more points. The result goes negative when stats exceed the requirement.
            if (FinalLevel <= 50)
            {
                RequiredTotal = FinalLevel * 2;
            }
            else
            {
                RequiredTotal = 100;
                if (FinalLevel <= 75)
                {
                    RequiredTotal += (FinalLevel - 50) * 3;
                }
                else
                {
                    RequiredTotal += 75;
                    if (FinalLevel <= 90)
                    {
                        RequiredTotal += (FinalLevel - 75) * 4;
                    }
                    else
                    {
                        RequiredTotal += 60;
                        switch (FinalLevel)
                        {
                            case 91:
                                RequiredTotal = 240;
                                break;
                            case 92:
                                RequiredTotal = 245;
                                break;
                            case 93:
                                RequiredTotal = 250;
                                break;
                            case 94:
                                RequiredTotal = 255;
                                break;
                            case 95:
                                RequiredTotal = 260;
                                break;
                            case 96:
                                RequiredTotal = 270;
                                break;
                            case 97:
                                RequiredTotal = 280;
                                break;
                            case 98:
                                RequiredTotal = 290;
                                break;
                            case 99:
                                RequiredTotal = 297;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            return RequiredTotal - Total;
        }

        public float GetStrength(bool QuickGet, int ExtraLevel)
        {
            // Strength is lowered by one, the extra level is added, and the result s is mapped to
            // s + 45 + 5s. Strength 3 with ExtraLevel 2 gives s = 4 and 4 + 45 + 20 = 69; strength
            // 1 with no extra gives 45.
            float stren = herostatuses[(int)CurentlySelectedHero].GetStrength(QuickGet);
            stren--;
            stren += (ExtraLevel);

            int leveltimerVal = 5;
            return stren + (50 - leveltimerVal) + (stren * leveltimerVal);
        }

        public float GetSkill(bool QuickGet)
        {
            return herostatuses[(int)CurentlySelectedHero].GetSkill(QuickGet);
        }



        public float GetSkill_TimerMultiplier(bool QuickGet)
        {
            // Each skill point removes 0.02 from a per-frame factor of 1. Skill 10 gives 0.8,
            // skill 50 gives 0, and higher skills go negative until 1000 or more, which returns 1.
            int skill = herostatuses[(int)CurentlySelectedHero].GetSkill(QuickGet);

            float TimeToSubtractEveryFrame = 1f;


            if (skill < 1000)
            {
                TimeToSubtractEveryFrame = 1f - (skill * 0.02f);
            }

            return TimeToSubtractEveryFrame;
        }


        public int GetAccuracy(out int CurrentHeroLevel)
        {
            // Also reports the level through the out parameter. Both reads use QuickGet false.
            CurrentHeroLevel = herostatuses[(int)CurentlySelectedHero].GetLevel(false);
            return herostatuses[(int)CurentlySelectedHero].GetAccuracy(false);
        }


        public float GetAccuracy_BarWidthMultiplier(bool QuickGet)
        {
            
            // 1 + accuracy * 0.1 is capped at 0.99, then values above 0.6 are pulled toward 0.6 by
            // a quarter. Accuracy 3 gives 1.3, capped to 0.99, then 0.39 * 0.25 + 0.6 = 0.6975,
            // and any accuracy of 0 or more ends there. Accuracy -3 gives 0.625, and -5 gives 0.5
            // unchanged.
            int accuracy = herostatuses[(int)CurentlySelectedHero].GetAccuracy(QuickGet);

            float Valtoreturn = 1f;

            Valtoreturn = 1+(accuracy * .1f);

            if (Valtoreturn >= 1)
            {
                Valtoreturn = 0.99f;
            }

            if ((Valtoreturn > 0.6f) && (Valtoreturn < 1))
            {
                Valtoreturn -= 0.6f;
                Valtoreturn *= 0.25f;
                Valtoreturn += 0.6f;
            }
            return Valtoreturn;
        }



        public bool IsThisHeroUnlocked(Hero_Or_FriendName heroname, Player player)
        {
            // TreasureHunter counts as unlocked once the GotFirstJunkMail tutorial is complete,
            // whatever its status says. Every other hero uses its status alone.
            if (heroname == Hero_Or_FriendName.TreasureHunter)
            {
                if (player.stats.HasThisTutorialBeenCompleted(TutorialType.GotFirstJunkMail))
                {
                    return true;
                }
            }
            return herostatuses[(int)heroname].IsThisHeroUnlocked();
        }

        // this is to show information, not for game play calculations

        public HeroUnlockStatus GetStatus(Hero_Or_FriendName heroname)
        {
            return herostatuses[(int)heroname].GetStatus();
        }


        public List<Hero_Or_FriendName> GetFakeFriendsList(Hero_Or_FriendName hero)
        {
            return herostatuses[(int)hero].fakefriendsInFriendListForThisHero;
        }


        public List<FakeFriendWallPost> GetCurrentPosts(Hero_Or_FriendName hero)
        {
            return herostatuses[(int)hero].WallPosts;
        }



        public void SaveHeroContainer(Writer writer, Player player)
        {
            // The save order is selected hero, count, then each status, all under key "h", and it
            // must match LoadHeroContainer. A selected TreasureHunter is stored as
            // player.livestats.CharacterBEforeTreasuer, or as 0 when that value is also
            // TreasureHunter.
            if (CurentlySelectedHero == Hero_Or_FriendName.TreasureHunter)
            {
                if (player.livestats.CharacterBEforeTreasuer != Hero_Or_FriendName.TreasureHunter)
                {
                    writer.WriteInt("h", (int)player.livestats.CharacterBEforeTreasuer);
                }
                else
                {
                    writer.WriteInt("h", 0);
                }
            }
            else
                writer.WriteInt("h", (int)CurentlySelectedHero);

            writer.WriteInt("h", herostatuses.Length);

            for (int i = 0; i < herostatuses.Length; i++)
            {
                herostatuses[i].SaveHeroStatus(writer);
            }
        }
        public void LoadHeroContainer(Reader reader)
        {
            // Resets every status first, so entries past the saved count keep fresh values.
            Initialize();
            int value = 0;
            reader.ReadInt("h", ref value);
            CurentlySelectedHero = (Hero_Or_FriendName)value;

            // Runs before the saved statuses are read below, so its IntroShown check and any game
            // state switch work from the freshly initialized statuses.
            NewCharacterSelected();

            reader.ReadInt("h", ref value);
            // The loop runs to the saved count, which must not exceed the nine entries created by
            // Initialize.
            for (int i = 0; i < value; i++)
            {
                herostatuses[i].LoadHeroStatus(reader);
            }
        }


        public void LoadV7(Reader reader)
        {
            int value = 0;
            // Does not call Initialize or read a selected hero. It reads the count-then-statuses
            // layout that SaveV7 writes.
            reader.ReadInt("h", ref value);
            for (int i = 0; i < value; i++)
            {
                herostatuses[i].LoadHeroStatusV7(reader);
            }
        }
        public void SaveV7(Writer writer)
        {
            // Writes only the count and each status in V7 form, with no selected hero, to match
            // LoadV7.
            writer.WriteInt("h", herostatuses.Length);

            for (int i = 0; i < herostatuses.Length; i++)
            {
                herostatuses[i].SaveHeroStatusV7(writer);
            }
        }




    }
}
