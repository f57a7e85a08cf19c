/*
 * Holds one hero's unlock state, skill stats, fish count, wall posts, friend list and trade-unlock
 * counters, and saves and loads them. Each stat is kept twice: as a public int and in a
 * NumberObfiscatorV1 holder. GetX(false) reads the holder's validated value and zeroes both copies
 * if validation fails, while GetX(true) reads the holder without validation. VallidateLevel
 * derives Level from the sum of the three skills. SaveHeroStatus and LoadHeroStatus must handle
 * the same fields in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DesertIslandFishing.Post_Data;
using SEngine.Objects;
using SEngine;
using DesertIslandFishing.HeroSelection.revisedHeroSelect;
using SEngine.Localization;
using DesertIslandFishing.Utils.Analytics_Folder;
using DesertIslandFishing.Heroes;
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace DesertIslandFishing.PlayerDir
{
    class HeroStatus
    {
        bool GP = false;
                    //IAP is bought

        bool IAP = false;
        /// <summary>
        /// Plain copies of the stats. Writing them directly does not update the holders, and every
        /// GetX call overwrites them from the holders.
        /// </summary>
        public int Level;
        public int SKill;
        public int Strength;
        public int Accuracy;

        NumberObfiscatorV1 LevelOb;
        NumberObfiscatorV1 SkillOb;
        NumberObfiscatorV1 StrengthOb;
        NumberObfiscatorV1 AccuracyOb;


        NumberObfiscatorV1 E;


        public List<FakeFriendWallPost> WallPosts;
        public List<Hero_Or_FriendName> fakefriendsInFriendListForThisHero;

        public bool IntroShown;
        Hero_Or_FriendName thishero;
        public long TotalFishCaught;
        HeroUnlockStatus herounlockstatus;
        /// <summary>
        /// Number of trades to wait before this hero can be offered in a trade; TradeCompleted
        /// counts it down and resets it.
        /// </summary>
        NumberObfiscatorV1 TradesUntilCanBeAddedToTrade;
        /// <summary>
        /// Number of completed trades still needed to unlock this hero; reaching zero or less
        /// unlocks it.
        /// </summary>
        NumberObfiscatorV1 TradesRemainingUntilUnlocked;

        /// <summary>
        /// Touched here only by the V7 save and load pair.
        /// </summary>
        NumberObfiscatorV1 IslandCustomizationSlots;

        /// <summary>
        /// Every hero starts with all stats at 1 and locked. The Player hero is unlocked instead
        /// and gets four empty wall posts.
        /// </summary>
        public HeroStatus(Hero_Or_FriendName HeroID)
        {
            this.IAP = false;
            thishero = HeroID;
            herounlockstatus = HeroUnlockStatus.IsLocked;

            IntroShown = false;


            LevelOb = new NumberObfiscatorV1(Game1.Rnd);
            SkillOb = new NumberObfiscatorV1(Game1.Rnd);
            StrengthOb = new NumberObfiscatorV1(Game1.Rnd);
            AccuracyOb = new NumberObfiscatorV1(Game1.Rnd);
            IslandCustomizationSlots = new NumberObfiscatorV1(Game1.Rnd);

            E = new NumberObfiscatorV1(Game1.Rnd);
            Level = 1;
            SKill = 1;
            Strength = 1;
            Accuracy = 1;
            LevelOb.SetNewValue(Level);
            SkillOb.SetNewValue(SKill);
            StrengthOb.SetNewValue(Strength);
            AccuracyOb.SetNewValue(Accuracy);

            E.SetNewValue((Level + Strength + SKill + (Accuracy)));

            fakefriendsInFriendListForThisHero = new List<Hero_Or_FriendName>();
            WallPosts = new List<FakeFriendWallPost>();


            if (HeroID == Hero_Or_FriendName.Player)
            {
              herounlockstatus = HeroUnlockStatus.IsUnlocked;


                FakeFriendWallPost newpost = new FakeFriendWallPost();
                WallPosts.Add(newpost);
                newpost = new FakeFriendWallPost();
                WallPosts.Add(newpost);
                newpost = new FakeFriendWallPost();
                WallPosts.Add(newpost);
                newpost = new FakeFriendWallPost();
                WallPosts.Add(newpost);


            }
            TradesUntilCanBeAddedToTrade = new NumberObfiscatorV1(Game1.Rnd);
            TradesRemainingUntilUnlocked = new NumberObfiscatorV1(Game1.Rnd);
            // Example: ArcticGuy waits 4 trades before being offered and needs 3 * 2 = 6 trades to
            // unlock. Heroes not named in the switch keep their trade holders as constructed.
            int Value = GetTradeRequiredValue(2, HeroID);
            
            switch (HeroID)
            {
                case Hero_Or_FriendName.CoralPerson: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 0);
                    TradesRemainingUntilUnlocked.ForceSetNewValue(Game1.Rnd, Value); break;
                case Hero_Or_FriendName.ArcticGuy: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 4);
                    TradesRemainingUntilUnlocked.ForceSetNewValue(Game1.Rnd, Value); break;
                case Hero_Or_FriendName.Teata: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 20);
                    TradesRemainingUntilUnlocked.ForceSetNewValue(Game1.Rnd, Value); break;
                case Hero_Or_FriendName.Wizard: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 40);
                    TradesRemainingUntilUnlocked.ForceSetNewValue(Game1.Rnd, Value); break;
                case Hero_Or_FriendName.VikingPerson: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 60);
                    TradesRemainingUntilUnlocked.ForceSetNewValue(Game1.Rnd, Value); break;

            }
        }
        /// <summary>
        /// Returns 297 minus the skill total; 297 is the total that VallidateLevel maps to level
        /// 99. All skills at 1 gives 294. It reads the plain fields, so it is only current after
        /// they have been refreshed.
        /// </summary>
        public int GetPoints()
        {
            int PointsLeft = SKill + Strength + Accuracy;
            return 297 - PointsLeft;
        }
        /// <summary>
        /// Unlocks only Eric, only when Vikings is true, and saves the player immediately.
        /// </summary>
        public void LinkedAccountUnlock(bool Vikings,Player player)
        {
            
            if (Vikings == true)
            {
                if (thishero == Hero_Or_FriendName.Eric)
                {
                    herounlockstatus = HeroUnlockStatus.IsUnlocked;
                    player.SaveThisPlayer(false,false,false);
                }
            }
        }
        /// <summary>
        /// Unlocks the hero and marks its intro as shown, without saving.
        /// </summary>
        public void GPU()
        {
            this.herounlockstatus = HeroUnlockStatus.IsUnlocked;
            this.IntroShown = true;

        }
        /// <summary>
        /// Adds Val to the chosen stat only when the holder's validated-read value still equals the
        /// plain field; on a mismatch nothing changes. Level has no case and is ignored.
        /// </summary>
        public void GSk_HGP(HeroSkillType Skl, int Val)
        {
            switch (Skl)
            {
                case HeroSkillType.Accuracy:
                    if (this.AccuracyOb.SmartGetValue(false, 0) == Accuracy)
                    {
                        this.Accuracy += Val;
                        AccuracyOb.SmartAddValue_MinimumThreshold(true, Val, 0, 0);
                        
                    }
                    break;
                case HeroSkillType.Skill:
                     if (this.SkillOb.SmartGetValue(false, 0) == SKill)
                    {
                        this.SKill += Val;
                        SkillOb.SmartAddValue_MinimumThreshold(true, Val, 0, 0);
                    }
                    break;
                case HeroSkillType.Strength:
                    if (this.StrengthOb.SmartGetValue(false, 0) == this.Strength)
                    {
                        this.Strength += Val;
                        StrengthOb.SmartAddValue_MinimumThreshold(true, Val, 0, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Marks the hero as bought and unlocks it, updates achievements, removes the hero from
        /// trades and saves. It then queues the give-item screen with a hero reveal gift and starts
        /// a fade from 0.95 alpha. Saving happens before the game-state change.
        /// </summary>
        public void isp(Player player)
        {
            IAP = true;
            herounlockstatus = HeroUnlockStatus.IsUnlocked;
            player.playerachievements.ScrubOnUnlockingCharacter(player);
            player.trades.ScrubOut(thishero);
            player.SaveThisPlayer(false,false,false);
            
                Game1.Previousgamestate = GAMESTATE.FishingGameSetUp;
                Game1.SetNextGameState(GAMESTATE.GiveItemSetUp);
                player.stats.SetGft(new Gft(Journal.SelfHelpBookEarned.ObjectType_Reveal.Hero, 0, 0, false));
                Game1.screenfade.BeginFade(true);
                Game1.screenfade.fAlpha = 0.95f;
                player.trades.StripThisHero(thishero);
        }
        /// <summary>
        /// Multiplier per hero; with SpecialValue 2 this gives CoralPerson 2, ArcticGuy 6, Teata 8,
        /// Wizard 10 and VikingPerson 20. Any other hero gets 0.
        /// </summary>
        int GetTradeRequiredValue(int SpecialValue, Hero_Or_FriendName HeroID)
        {
            int ReturnedValue = 0;
            switch (HeroID)
            {
                case Hero_Or_FriendName.CoralPerson: ReturnedValue = SpecialValue; break;
                case Hero_Or_FriendName.ArcticGuy: ReturnedValue = 3 * SpecialValue; break;
                case Hero_Or_FriendName.Teata: ReturnedValue = 4 * SpecialValue; break;
                case Hero_Or_FriendName.Wizard: ReturnedValue = 5 * SpecialValue; break;
                case Hero_Or_FriendName.VikingPerson: ReturnedValue = 10 * SpecialValue; break;
            }
            return ReturnedValue;
        }
        public bool IsThisHeroUnlocked()
        {
            if (herounlockstatus == HeroUnlockStatus.IsUnlocked)
            {
                return true;
            }
            return false;
        }
        public HeroUnlockStatus GetStatus()
        {
            return herounlockstatus;
        }
        public bool TradesHaveStartedWithThisHero()
        {
            // Uses the unvalidated value; true once at least one trade for this hero has been
            // counted.
            if (TradesRemainingUntilUnlocked.GetUnvallidatedValue() < GetTradeRequiredValue(2, thishero))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Runs for each hero after a trade. For the trade's special hero, unless bought, it counts
        /// down the unlock counter, unlocks or reveals the hero, and resets the wait counter.
        /// </summary>
        public void TradeCompleted(Trades trade, Hero_Or_FriendName Specialhero,Player player)
        {
            if (Specialhero == thishero)
            {
                if (IAP == false)
                {
                    // One trade fewer left; the unlock check below reads the counter again after
                    // this step.
                    TradesRemainingUntilUnlocked.SmartAddValue_MinimumThreshold(false, -1, 0, 40);
                    if (TradesRemainingUntilUnlocked.SmartGetValue(true, 40) <= 0)
                    {
                        herounlockstatus = HeroUnlockStatus.IsUnlocked;
                        IslandCheckerAnalytics.CheckIslandAnalytics(thishero, player);
                        player.playerachievements.ScrubOnUnlockingCharacter(player);
                        player.SaveThisPlayer(false, false, false);
                    }
                    else
                    {
                        herounlockstatus = HeroUnlockStatus.IsRevealed_butStillLocked;
                    }
                    // Cooldown after a trade; shorter than the starting wait for most heroes, for
                    // example Teata starts at 20 but resets to 6.
                    switch (thishero)
                    {
                        case Hero_Or_FriendName.CoralPerson: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 0); break;
                        case Hero_Or_FriendName.ArcticGuy: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 4); break;
                        case Hero_Or_FriendName.Teata: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 6); break;
                        case Hero_Or_FriendName.Wizard: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 10); break;
                        case Hero_Or_FriendName.VikingPerson: TradesUntilCanBeAddedToTrade.ForceSetNewValue(Game1.Rnd, 13); break;
                    }
                }
            }
            // Every still-locked hero outside an active trade moves one step closer to being
            // offered. If the special hero is reported as not in an active trade, it also gets
            // this decrement right after its reset.
            if (trade.IsThisCharacterWithACtiveTrade(thishero) == false)
            {
                if (TradesRemainingUntilUnlocked.SmartGetValue(true, 40) > 0)
                {
                    TradesUntilCanBeAddedToTrade.SmartAddValue_MinimumThreshold(false, -1, 0, 20);
                }
            }
        }
        /// <summary>
        /// Checks in order: with BlockIsland3AndMore set, only CoralPerson qualifies; heroes
        /// already unlocked are excluded; ArcticGuy is excluded for giant-threshold catches.
        /// Otherwise the hero needs no active trade, unlock trades still remaining and a finished
        /// wait.
        /// </summary>
        public bool CanUseHeroInTrade(Trades trade, Player player, CatchType catchtype)
        {
            if (FlagSettings.BlockIsland3AndMore == true)
            {
                if (thishero != Hero_Or_FriendName.CoralPerson)
                {
                    return false;
                }
            }
            if (player.herocontainer.IsThisHeroUnlocked(thishero,player) == true)
            {
                return false;
            }
             
            switch (catchtype)
            {
                case CatchType.IsGiantThresholdCatch:
            if (thishero == Hero_Or_FriendName.ArcticGuy)
            {
                return false;
            }
            break;
            }
            if (trade.IsThisCharacterWithACtiveTrade(thishero) == false)
            {
                if (this.TradesRemainingUntilUnlocked.SmartGetValue(false, 40) > 0)
                {
                    
                    
                    if (this.TradesUntilCanBeAddedToTrade.SmartGetValue(false, 10) <= 0)
                    {
                        
                        return true;

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The Add methods update only the holders; the plain field catches up on the next GetX
        /// call.
        /// </summary>
        public void AddAccuracy(int newPoints)
        {
            AccuracyOb.SmartAddValue_MinimumThreshold(false, newPoints, 0, 0);
        }
        public void AddStrength(int newPoints)
        {
            StrengthOb.SmartAddValue_MinimumThreshold(false, newPoints, 0, 0);
        }
        public void AddSkill(int newPoints)
        {
            SkillOb.SmartAddValue_MinimumThreshold(false, newPoints, 0, 0);
        }
        public bool HasPet()
        {
            return GP;
        }
        public void gGP()
        {
            GP = true;
        }
        /// <summary>
        /// Unlocks without saving or touching achievements, unlike isp.
        /// </summary>
        public void UnlockFromGiftPack()
        {
            herounlockstatus = HeroUnlockStatus.IsUnlocked;
        }

        /// <summary>
        /// Recomputes Level from the validated skill total and returns true if the stored level
        /// changed. Up to 100 points gives half the total. 101-175 gives 50 plus a third of the
        /// part above 100. The next 60 points give 75 plus a quarter. Higher totals use the table
        /// below. Examples: 130 gives 50 + 30/3 = 60; 200 gives 75 + 25/4 = 81; 235 gives 90; 297
        /// gives 99.
        /// </summary>
        public bool VallidateLevel()
        {
            // Read before recomputing so the return value can report a change.
            int OriginalPointsToVallidat = LevelOb.GetUnvallidatedValue();

            int PointsToValliditeFrom = 0;
            PointsToValliditeFrom += this.SkillOb.SmartGetValue(false, 0);
            PointsToValliditeFrom += this.StrengthOb.SmartGetValue(false, 0);
            PointsToValliditeFrom += this.AccuracyOb.SmartGetValue(false, 0);
            int TotalPoints = PointsToValliditeFrom;
            if (PointsToValliditeFrom <= 100)
            {
                LevelOb.ForceSetNewValue(Game1.Rnd, PointsToValliditeFrom / 2);
            }
            else
            {
                PointsToValliditeFrom -= 100;
                if (PointsToValliditeFrom <= 75)
                {
                    LevelOb.ForceSetNewValue(Game1.Rnd, 50 + (PointsToValliditeFrom / 3));
                }
                else
                {
                    PointsToValliditeFrom -= 75;
                    if (PointsToValliditeFrom <= 60)
                    {
                        LevelOb.ForceSetNewValue(Game1.Rnd, 75 + (PointsToValliditeFrom / 4));
                    }
                    else
                    {
                        if (TotalPoints == 297)
                        {
                            LevelOb.ForceSetNewValue(Game1.Rnd, 99);
                        }
                        else
                        {
                            if (TotalPoints >= 290)
                            {
                                LevelOb.ForceSetNewValue(Game1.Rnd, 98);
                            }
                            else
                            {
                                if (TotalPoints >= 280)
                                {
                                    LevelOb.ForceSetNewValue(Game1.Rnd, 97);
                                }
                                else
                                {
                                    if (TotalPoints >= 270)
                                    {
                                        LevelOb.ForceSetNewValue(Game1.Rnd, 96);
                                    }
                                    else
                                    {
                                        if (TotalPoints >= 260)
                                        {
                                            LevelOb.ForceSetNewValue(Game1.Rnd, 95);
                                        }
                                        else
                                        {
                                            if (TotalPoints >= 255)
                                            {
                                                LevelOb.ForceSetNewValue(Game1.Rnd, 94);
                                            }
                                            else
                                            {
                                                if (TotalPoints >= 250)
                                                {
                                                    LevelOb.ForceSetNewValue(Game1.Rnd, 93);
                                                }
                                                else
                                                {
                                                    if (TotalPoints >= 245)
                                                    {
                                                        LevelOb.ForceSetNewValue(Game1.Rnd, 92);
                                                    }
                                                    else
                                                    {
                                                        if (TotalPoints >= 240)
                                                        {
                                                            LevelOb.ForceSetNewValue(Game1.Rnd, 91);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }                       
                    }
                }
            }
            if (OriginalPointsToVallidat != LevelOb.GetUnvallidatedValue())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the localized description for a skill. For Level it appends "~~" and then either
        /// the max-level text (bar level 99 or more) or the formatted points needed for the next
        /// level. Nothing is added after "~~" if that count is zero or less.
        /// </summary>
        internal static string GetTextFroThis(HeroSkillType heroskill,Player player,Hero_Or_FriendName hero)
        {
            string s = " ";
            switch (heroskill)
            {
                case HeroSkillType.Accuracy: s = Localization.GetText(1342); break;
                case HeroSkillType.Skill: s = Localization.GetText(1343); break;
                case HeroSkillType.Strength: s = Localization.GetText(1344); break;
                case HeroSkillType.Level:
                     s=Localization.GetText(1345);
                     s += "~~";
                     if (player.herocontainer.GetLevelLevelForBarDisplay(hero, true) >= 99)
                     {
                         s += Localization.GetText(1347);
                     }
                     else
                     {
                         int PointsRrequiredForNextLevel = player.herocontainer.GetPointsRequiredForNextLevel(hero, true);
                         string texttowrite = "";
                         if ((PointsRrequiredForNextLevel > 0))
                         {
                             texttowrite = string.Format(Localization.GetText(1346), PointsRrequiredForNextLevel);
                         }
                         s += texttowrite;
                         break;
                     }

                    break;

            }
            return s;
        }

        /// <summary>
        /// Adds 1 to one randomly chosen skill, in both the holder and the plain field; Level is
        /// not recomputed.
        /// </summary>
        public void DebugAddRandomSkillPointToActiveHero()
        {
            int Randy = Game1.Rnd.Next(0, 3);

            switch (Randy)
            {
                case 0:
                    int Skill = SkillOb.GetUnvallidatedValue();
                    SkillOb.ForceSetNewValue(Game1.Rnd, Skill + 1);
                    this.SKill = Skill + 1; break;
                case 1:
                    int String = StrengthOb.GetUnvallidatedValue();
                    StrengthOb.ForceSetNewValue(Game1.Rnd, String + 1);
                    this.Strength = String + 1; break;
                case 2:
                    int Accuracy = this.AccuracyOb.GetUnvallidatedValue();
                    AccuracyOb.ForceSetNewValue(Game1.Rnd, Accuracy + 1);
                    this.Accuracy = Accuracy + 1; break;
            }
        }

        /// <summary>
        /// Constant 10; no stat is consulted.
        /// </summary>
        public float GetHookBiteTolleranc()
        {
            return 10;
            
        }
        /// <summary>
        /// The wall-post check sees the count after the increment.
        /// </summary>
        public void LandedFish()
        {
            this.TotalFishCaught += 1;
            WallPostChecker.CheckWallPosts(thishero, this, TotalFishCaught);
        }
        /// <summary>
        /// Returns completed/required: with 6 required and 4 remaining it gives "2/6".
        /// </summary>
        public string GetUnlockMeString()
        {
            int CurrentValue = TradesRemainingUntilUnlocked.GetUnvallidatedValue();
            int TargetValue=GetTradeRequiredValue(2, thishero);
            return (TargetValue - CurrentValue) + "/" + TargetValue;
        }

        /// <summary>
        /// With QuickGet false, a failed validation resets both copies to 0. Each call overwrites
        /// the public field with the value returned.
        /// </summary>
        public int GetStrength(bool QuickGet)
        {
            if (QuickGet == false)
            {
                bool ReturnTheValue = false;
                Strength = StrengthOb.GetvallidateValue(ref ReturnTheValue);
                if (ReturnTheValue == false)
                {
                    StrengthOb.SetNewValue(0);
                    Strength = 0;
                }
            }
            else
            {
                Strength = StrengthOb.GetUnvallidatedValue();
            }

            return Strength;
        }
        public int GetSkill(bool QuickGet)
        {
            if (QuickGet == false)
            {

                bool ReturnTheValue = false;
                SKill = SkillOb.GetvallidateValue(ref ReturnTheValue);
                if (ReturnTheValue == false)
                {
                    SkillOb.SetNewValue(0);
                    SKill = 0;
                }
            }
            else
            {
                SKill = SkillOb.GetUnvallidatedValue();
            }
            return SKill;
        }
        public int GetAccuracy(bool QuickGet)
        {
            if (QuickGet == false)
            {
                bool ReturnTheValue = false;
                Accuracy = AccuracyOb.GetvallidateValue(ref ReturnTheValue);
                if (ReturnTheValue == false)
                {
                    AccuracyOb.SetNewValue(0);
                    Accuracy = 0;
                }
            }
            else
            {
                Accuracy = AccuracyOb.GetUnvallidatedValue();
            }
            return Accuracy;
        }
        public int GetLevel(bool QuickGet)
        {
            if (QuickGet == false)
            {
                bool ReturnTheValue = false;
                Level = LevelOb.GetvallidateValue(ref ReturnTheValue);
                if (ReturnTheValue == false)
                {
                    LevelOb.SetNewValue(0);
                    Level = 0;
                }
            }
            else
            {
                Level = LevelOb.GetUnvallidatedValue();
            }
            return Level;
        }

        /// <summary>
        /// Falls back to a single space if the skill type has no case.
        /// </summary>
        internal static string GetHeroSkillTypeToString(HeroSkillType heroskilltype)
        {
            string returntext = " ";
            switch (heroskilltype)
            {
                case HeroSkillType.Accuracy: returntext = Localization.GetText(1331); break;
                case HeroSkillType.Level: returntext = Localization.GetText(1333); break;
                case HeroSkillType.Skill: returntext = Localization.GetText(1332); break;
                case HeroSkillType.Strength: returntext = Localization.GetText(1334); break;
            }
            return returntext;
        }




        /// <summary>
        /// Write order: unlock status, wall posts (count then each), friend list (count then each),
        /// the four plain stats, the four stat holders, E, fish count, intro flag, the two trade
        /// counters, IAP, GP. IslandCustomizationSlots is written separately by SaveHeroStatusV7.
        /// </summary>
        public void SaveHeroStatus(Writer writer)
        {
            writer.WriteInt("h", (int)herounlockstatus);

            writer.WriteInt("h", WallPosts.Count);
            for (int i = 0; i < WallPosts.Count; i++)
            {
                WallPosts[i].SaveFakeFriendWallPost(writer);
            }
            writer.WriteInt("h", fakefriendsInFriendListForThisHero.Count);
            for (int i = 0; i < fakefriendsInFriendListForThisHero.Count; i++)
            {
                writer.WriteInt("h", (int)(fakefriendsInFriendListForThisHero[i]));
            }
            writer.WriteInt("h", Level);
            writer.WriteInt("h", SKill);
            writer.WriteInt("h", Strength);
            writer.WriteInt("h", Accuracy);

            LevelOb.SaveObfiscator(writer);
            SkillOb.SaveObfiscator(writer);
            StrengthOb.SaveObfiscator(writer);
            AccuracyOb.SaveObfiscator(writer);
            E.SaveObfiscator(writer);
            writer.WriteLong("h", TotalFishCaught);
            writer.WriteBool("h", IntroShown);

            TradesUntilCanBeAddedToTrade.SaveObfiscator(writer);
            TradesRemainingUntilUnlocked.SaveObfiscator(writer);
            writer.WriteBool("h", IAP);
            writer.WriteBool("h", GP);
        }
        /// <summary>
        /// Must mirror SaveHeroStatus field for field. The lists and the trade holders are replaced
        /// with new instances, while the stat holders created by the constructor are reloaded in
        /// place.
        /// </summary>
        public void LoadHeroStatus(Reader reader)
        {

            int Value = 0;
            reader.ReadInt("h", ref Value);
            herounlockstatus = (HeroUnlockStatus)Value;

            int count = 0;
            reader.ReadInt("h", ref count);
            WallPosts = new List<FakeFriendWallPost>();
            for (int i = 0; i < count; i++)
            {
                FakeFriendWallPost NewPost = new FakeFriendWallPost();
                NewPost.LoadFakeFriendWallPost(reader);
                WallPosts.Add(NewPost);

            }
            fakefriendsInFriendListForThisHero = new List<Hero_Or_FriendName>();
            reader.ReadInt("h", ref count);
            for (int i = 0; i < count; i++)
            {
                int Index=0;
                reader.ReadInt("h",ref Index);
                fakefriendsInFriendListForThisHero.Add((Hero_Or_FriendName)Index);
            }

            reader.ReadInt("h", ref Level);
            reader.ReadInt("h", ref SKill);
            reader.ReadInt("h", ref Strength);
            reader.ReadInt("h", ref Accuracy);

            LevelOb.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            SkillOb.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            StrengthOb.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            AccuracyOb.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            E.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadLong("h", ref TotalFishCaught);
            reader.ReadBool("h", ref IntroShown);


            TradesUntilCanBeAddedToTrade = new NumberObfiscatorV1(Game1.Rnd);
            TradesUntilCanBeAddedToTrade.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            TradesRemainingUntilUnlocked = new NumberObfiscatorV1(Game1.Rnd);
            TradesRemainingUntilUnlocked.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            reader.ReadBool("h", ref IAP);
            reader.ReadBool("h", ref GP);
        }
        /// <summary>
        /// Kept apart from the main load, so callers must pair it with SaveHeroStatusV7 at the same
        /// point in the stream.
        /// </summary>
        public void LoadHeroStatusV7(Reader reader)
        {
            IslandCustomizationSlots.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }
        public void SaveHeroStatusV7(Writer writer)
        {
            IslandCustomizationSlots.SaveObfiscator(writer);
        }
    }
}
