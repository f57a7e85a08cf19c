/*
 * Holds one player's lasting counters and progress flags: tutorials done, deepest line per island,
 * shop purchase counts, click-game and ET scores, junk mail progress, fake and real interstitial
 * streaks, songs heard and adverts seen. Many values sit in NumberObfiscatorV1 wrappers seeded
 * from the shared Game1.Rnd. They are read quickly with GetUnvallidatedValue or through
 * SmartGetValue with a quick flag, and written with ForceSetNewValue, SetNewValue or
 * SmartAddValue_MinimumThreshold. Junk mail reads, ticket use and SetToFX all move the same JMail
 * counter, so their call order changes what GetJunkMail reports. SaveStats and LoadStats, and each
 * V3, V5 and V6 pair, write and read fields in one fixed order that both sides must keep in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using SEngine.Objects;
using DesertIslandFishing.PlayerDir.SData;
using DesertIslandFishing.Audio;
using SEngine;
using DesertIslandFishing.WorldRenderer.Island;
using SEngine.Localization;
using SpringAdvert;
using DesertIslandFishing.Tutorials;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.GameHUD;
using CurrentBaitHook = DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook;

namespace DesertIslandFishing.PlayerDir
{
    class Stats
    {
        /// <summary>
        /// Starts as the system language and is replaced by LoadStats and SetLanguage.
        /// </summary>
        private Language language;
        private bool[] TutorialsShownArray;
        /// <summary>
        /// One wrapper per island, indexed by the IslandName value; CreateDepthArray builds 9
        /// entries, each holding the deepest depth or line length recorded there.
        /// </summary>
        public NumberObfiscatorV1[] Depth_by_i_obfiscators;
        public AnalyticsProgressData analyticsProgress;
        private List<Sa> sa;
        /// <summary>
        /// SecretClickyGameScore must equal TotaleScoreForClickyGame divided by 3 with integer
        /// division; AddPoint keeps this pairing and GetTotalScoreForClickGame checks it.
        /// </summary>
        private long TotaleScoreForClickyGame, SecretClickyGameScore;
        public int BestClickyScore;
        private List<Gft> gfts;
        /// <summary>
        /// JMail starts at -1, so ShouldJunkMailBeUnlocked reports false until ReadJunkMail first
        /// lifts it to 0.
        /// </summary>
        private NumberObfiscatorV1 JMail;
        /// <summary>
        /// Stored negated: AddFishCaught subtracts one and GetFishCaught flips the sign back, so
        /// three catches are held as -3 and reported as 3.
        /// </summary>
        private int TotalFishCaught;
        private int TotalJunksSHownLifeTime;
        private int TotalJunkMailRead;
        /// <summary>
        /// Parallel lists indexed by the ThisShopIconType value; both start with ten zeros and are
        /// saved and loaded as pairs.
        /// </summary>
        private List<int> TimesPurchased, SalesRun;
        /// <summary>
        /// Countdown of drop requests left before CheckDrop lets the next junk mail through.
        /// </summary>
        private NumberObfiscatorV1 WaitUntilNextJunk;
        private int COnsecutiveRequestsOnRarity;
        /// <summary>
        /// One flag per fake advert in the current rotation; GetNextFakeInterstitial picks among
        /// unflagged entries and clears them all once every flag is set.
        /// </summary>
        private bool[] InterstitialsPlayed;
        private int ConexcutiveRealInterstitials;
        public int COnsecutiveFakeInterstitials;
        private int TotalFakeJunkMailRead;
        public NumberObfiscatorV1 TInFnd;
        public NumberObfiscatorV1 TI_Tns;
        private bool[] CustomSongsPlayed;
        /// <summary>
        /// Per FakeAdvertType count of fake interstitials shown, raised by PlayInterstatital.
        /// </summary>
        private int[] AdvertsSeen;
        public NumberObfiscatorV1 ETScore;
        public float AquaScore;
        public bool[] MiniGamesStarted;
        public int DaysSinceBuyingAMonkey;
        public NumberObfiscatorV1 PityCounter;
        public int TmpGld;

        /// <summary>
        /// The array sizes set here bound LoadStats, which reads saved flags and counts into these
        /// arrays by index instead of resizing them. The depth array and MiniGamesStarted are the
        /// exceptions, because they are rebuilt on load.
        /// </summary>
        public Stats()
        {
            analyticsProgress = new AnalyticsProgressData();

            
            this.MiniGamesStarted = new bool[12];
            this.AdvertsSeen = new int[8];

            this.gfts = new List<Gft>();
            this.language = SystemLanguage.GetSystemLanguage();
            TutorialsShownArray = new bool[35]; // one flag per TutorialType value
            CreateDepthArray();
            this.sa = new List<Sa>();

            TimesPurchased = new List<int>();
            SalesRun = new List<int>();

            TInFnd = new NumberObfiscatorV1(Game1.Rnd);
            JMail = new NumberObfiscatorV1(Game1.Rnd);

            // -1 keeps ShouldJunkMailBeUnlocked false for a new player.
            JMail.ForceSetNewValue(Game1.Rnd, -1);

            WaitUntilNextJunk = new NumberObfiscatorV1(Game1.Rnd);

            TotalJunksSHownLifeTime = 0;
            TotalJunkMailRead = 0;
            TotalFakeJunkMailRead = 0;

            TI_Tns = new NumberObfiscatorV1(Game1.Rnd);

            InterstitialsPlayed = new bool[8];
            CustomSongsPlayed = new bool[8];

            ETScore = new NumberObfiscatorV1(Game1.Rnd);

            PityCounter = new NumberObfiscatorV1(Game1.Rnd);
            PityCounter.ForceSetNewValue(Game1.Rnd, 0);

            // Ten zero entries per list; GetTimesPurch and AddTimesPurch add more when a larger
            // icon index arrives.
            for (int i = 0; i < 10; i++)
            {
                this.TimesPurchased.Add(0);
                this.SalesRun.Add(0);
            }

        }

        /// <summary>
        /// Pads the list with zeros up to the requested index, so any non-negative icon value reads
        /// 0 until bought; the padding stays in the list and is saved.
        /// </summary>
        public int GetTimesPurch(ThisShopIconType icontype)
        {
            int index = (int)icontype;
            while (this.TimesPurchased.Count < index + 1)
            {
                this.TimesPurchased.Add(0);
            }

            return this.TimesPurchased[index];

        }

        /// <summary>
        /// The slot count comes from aquarium slots purchased, and trades from the trade counter.
        /// Fewer than 2 slots always allows building. From 2 to 14 slots, completed trades must
        /// reach a threshold that rises with the count, and TargetValue reports it even when the
        /// answer is false. Example: 5 slots with 60 trades gives TargetValue 75 and false; 80
        /// trades gives true.
        /// </summary>
        public bool GetCanBuildAquarium(Player player, out int TargetValue, out bool IsAtMax)
        {
            IsAtMax = false;
            TargetValue = 0;
            int Aquariums = player.aquariumstatus.NumberOfAquariumSlotsPurchased.SmartGetValue(true, 1);
            bool Success = false;
            int trades = player.trades.tC.GetvallidateValue(ref Success);
           
            if (Aquariums < 2)
            {
                return true;
            }
           
            if (Aquariums == 2)
            {
                TargetValue = 15;
                if(trades >= TargetValue)
                {
                    return true;
                }
            }

            if (Aquariums == 3)
            {
                TargetValue = 30;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            if (Aquariums == 4)
            {
                TargetValue = 50;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            if (Aquariums == 5)
            {
                TargetValue = 75;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            if (Aquariums == 6)
            {
                TargetValue = 100;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            if (Aquariums == 7)
            {
                TargetValue = 150;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            

            if (Aquariums == 8)
            {
                TargetValue = 200;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }

            if (Aquariums == 9)
            {
                TargetValue = 300;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            else if (Aquariums == 10)
            {
                TargetValue = 500;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            else if (Aquariums == 11)
            {
                TargetValue = 1000;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            else if (Aquariums == 12)
            {
                TargetValue = 2500;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            else if (Aquariums == 13)
            {
                TargetValue = 5000;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            else if (Aquariums == 14)
            {
                TargetValue = 10000;
                if (trades >= TargetValue)
                {
                    return true;
                }
            }
            // Past 14 slots nothing can be built and IsAtMax is set; above 15 the player's
            // aquarium state is replaced with a new AquariumStatus.
            if (Aquariums > 14)
            {
                IsAtMax = true;
                if (Aquariums > 15)
                {
                    player.aquariumstatus = new AquariumState.AquariumStatus();
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same zero padding as GetTimesPurch, then counts one more purchase for that
        /// icon.
        /// </summary>
        public void AddTimesPurch(ThisShopIconType icontype, Player player)
        {
         
            int index = (int)icontype;
            while (this.TimesPurchased.Count < index + 1)
            {
                this.TimesPurchased.Add(0);
            }
            this.TimesPurchased[index]++;
            // Either monkey pack stores the player's current check-in day count, not a difference
            // in days.
            if (icontype == ThisShopIconType.MonkeySalepack || icontype == ThisShopIconType.FirstTimeBuyerMonkeyPack)
            {
                DaysSinceBuyingAMonkey = player.tp.days_CheckedIn.GetUnvallidatedValue();
            }
        }

        public void TakeTID()
        {
            this.TInFnd.SmartAddValue_MinimumThreshold(false, 1, 0, 10);
        }

        public int GetID()
        {
            return this.TInFnd.SmartGetValue(false, 10);
        }

        /// <summary>
        /// True once any of these four fake advert types has been shown at least once, according to
        /// AdvertsSeen.
        /// </summary>
        public bool GetHasSeenAdvertForGameShortCut()
        {
            if(AdvertsSeen[(int)FakeAdvertType.GhostAttack] > 0)
            {
                return true;
            }
            if (AdvertsSeen[(int)FakeAdvertType.KillFishZombies] > 0)
            {
                return true;
            }
            if (AdvertsSeen[(int)FakeAdvertType.SealMatch] > 0)
            {
                return true;
            }
            if (AdvertsSeen[(int)FakeAdvertType.KODryKombat] > 0)
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// Keeps only a strictly higher score; an equal score is not stored and returns false.
        /// </summary>
        public bool TrySetAquaScore(float Score)
        {
            if (this.AquaScore < Score)
            {
                this.AquaScore = Score;
                return true;
            }
            return false;
        }

        public bool HasThisAdvertBeenSeen(FakeAdvertType adverttype)
        {
            return (AdvertsSeen[(int)adverttype]) > 0;
        }

        /// <summary>
        /// Asks for a custom interstitial only after 10 or more real interstitials in a row; a fake
        /// one resets that streak in PlayInterstatital.
        /// </summary>
        public bool RequestCustomInterstitial()
        {
            if (this.ConexcutiveRealInterstitials >= 10)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Playing one kind of interstitial zeroes the other kind's streak counter.
        /// FakeAdvertType.Count marks no specific advert, so nothing is recorded as seen for it.
        /// </summary>
        public void PlayInterstatital(bool IsFakeInterstitial, FakeAdvertType faker)
        {
            if (IsFakeInterstitial)
            {
                ConexcutiveRealInterstitials = 0;
                this.COnsecutiveFakeInterstitials++;

                if (faker != FakeAdvertType.Count)
                {
                    AdvertsSeen[(int)faker]++;
                    InterstitialsPlayed[(int)faker] = true;
                }
            }
            else
            {
                this.COnsecutiveFakeInterstitials = 0;
                this.ConexcutiveRealInterstitials++;
            }
        }

        /// <summary>
        /// CanVisitIsland uses integer division and turns true at a value of 50: 49 / 2 is 24,
        /// while 50 / 2 is 25.
        /// </summary>
        public int GetJunkMail(bool QuickGet, out bool CanVisitIsland)
        {
            CanVisitIsland = false;
            int Val = JMail.SmartGetValue(QuickGet, 0);

            if(Val / 2 >= 25)
            {
                CanVisitIsland = true;
            }

            return Val;
        }

        /// <summary>
        /// Only the eight listed titles are recorded, each at the index of its own SongTitle value
        /// in the eight-entry array; any other title is ignored.
        /// </summary>
        public void PlaySong(SongTitle songtile)
        {
            if (songtile == SongTitle.CasseteTape_NWFOF)
            {
                this.CustomSongsPlayed[(int)SongTitle.CasseteTape_NWFOF] = true;
            }
            else if (songtile == SongTitle.CompactDisc_feast)
            {
                this.CustomSongsPlayed[(int)SongTitle.CompactDisc_feast] = true;
            }
            else if (songtile == SongTitle.ETTheme)
            {
                this.CustomSongsPlayed[(int)SongTitle.ETTheme] = true;
            }
            else if (songtile == SongTitle.HPPTrack)
            {
                this.CustomSongsPlayed[(int)SongTitle.HPPTrack] = true;
            }
            else if (songtile == SongTitle.PinkRecord_Inhaler)
            {
                this.CustomSongsPlayed[(int)SongTitle.PinkRecord_Inhaler] = true;
            }
            else if (songtile == SongTitle.RainbowRecord_Collide)
            {
                this.CustomSongsPlayed[(int)SongTitle.RainbowRecord_Collide] = true;
            }
            else if (songtile == SongTitle.RedRecord)
            {
                this.CustomSongsPlayed[(int)SongTitle.RedRecord] = true;
            }
            else if (songtile == SongTitle.VinylRecord_SurfFeast)
            {
                this.CustomSongsPlayed[(int)SongTitle.VinylRecord_SurfFeast] = true;
            }

        }

        /// <summary>
        /// Returns nothing; reports through NumberPlayed how many tracked songs are marked as
        /// played.
        /// </summary>
        public void HaveAllCustomSongsBeenHeard(out int NumberPlayed)
        {
            NumberPlayed = 0;
            for (int i = 0; i < this.CustomSongsPlayed.Length; i++)
            {
                if (CustomSongsPlayed[i])
                {
                    NumberPlayed++;
                }
            }

        }

        /// <summary>
        /// Gap counter for tin-card money adverts; SaveStats does not write it, so each new Stats
        /// starts it at 0.
        /// </summary>
        int DropGap = 0;
        /// <summary>
        /// Only tin-card requests can bring a money advert. Each call whose first bait slot does
        /// not hold 21 widens the gap. Past 18, the chance is 1 in 8 (Rnd.Next(0, 8) returning 0);
        /// past 30 it is certain. Both paths need video ads to be available, and both reset the
        /// gap.
        /// </summary>
        public bool WillBringMoneyAdvert(Player player, bool IsForTinCard)
        {
            if (IsForTinCard)
            {
                if (player.inventory.hookinventory.GetSelectedBait(CurrentBaitHook.InventorySlot.BaitZero) != 21)
                {
                    this.DropGap++;
                }

                if (DropGap > 18 && AdvertManager.ThereAreVideoAdsToShow() && Game1.Rnd.Next(0, 8) == 0)
                {
                    DropGap = 0;
                    return true;
                }


                if (AdvertManager.ThereAreVideoAdsToShow() && DropGap > 30)
                {
                    DropGap = 0;
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Clears GameFlags.BlockJunkMailDrop once more than one trade is done and three tutorials
        /// are complete; this method only clears the flag and never reads it for the decision.
        /// </summary>
        public bool WillBringJunkMail(Player player)
        {
            if (GameFlags.BlockJunkMailDrop
                && player.trades.GetTotalTradesCompleted() > 1
                && player.stats.HasThisTutorialBeenCompleted(TutorialType.TinderCardIntro)
                && player.stats.HasThisTutorialBeenCompleted(TutorialType.HasRevealedAquarium)
                && player.stats.HasThisTutorialBeenCompleted(TutorialType.ShopIconTutorial))
            {
                GameFlags.BlockJunkMailDrop = false;
            }

            // Bait 21 in the first slot never brings junk mail and does not move the countdown.
            if(player.inventory.hookinventory.GetSelectedBait(CurrentBaitHook.InventorySlot.BaitZero) == 21)
            {
                return false;
            }

            bool result = false;

            // With a good item equipped, the counter is compared with > 3, so the first three such
            // calls skip CheckDrop and only later calls reach it.
            if(player.inventory.hookinventory.HasSomethingGoodEquippedSoBlockAdverts())
            {
                this.COnsecutiveRequestsOnRarity++;
                if(this.COnsecutiveRequestsOnRarity > 3)
                {
                    result = CheckDrop();
                }
            }
            else
            {
                result = CheckDrop();
            }

            return result;
        }
       
        /// <summary>
        /// Draws a position among the unflagged entries, then walks the array until that many
        /// unflagged ones have been passed. Example: with entries 0 and 2 flagged, six remain; a
        /// draw of 2 passes 1 and 3 and returns 4. The choice is not flagged here;
        /// PlayInterstatital does that.
        /// </summary>
        public int GetNextFakeInterstitial(out FakeAdvertType fakead)
        {
            int count = 0;
            int randomChoice, SecondChange;
            for (int i = 0; i < InterstitialsPlayed.Length; i++)
            {
                if (!this.InterstitialsPlayed[i])
                {
                    count++;
                }
            }
            // This draw over the full length is kept only when every entry was flagged and the
            // array is cleared below.
            randomChoice = Game1.Rnd.Next(0, this.InterstitialsPlayed.Length);

            if (count > 0)
            {
                randomChoice = Game1.Rnd.Next(0, count);
            }
            else
            {
                this.InterstitialsPlayed = new bool[8];
            }

            for (int i = 0; i < InterstitialsPlayed.Length; i++)
            {
                if (!this.InterstitialsPlayed[i])
                {
                    randomChoice--;
                    if (randomChoice < 0)
                    {

                        fakead = (FakeAdvertType)i;
                        return i;
                    }
                }
            }
            // Reached only if the walk finds nothing; returns a uniform pick over all eight
            // entries.
            SecondChange = Game1.Rnd.Next(0, this.InterstitialsPlayed.Length);
            fakead = (FakeAdvertType)SecondChange;
            return SecondChange;
        }

        /// <summary>
        /// Countdown gate: at 0 or below it rearms with a random value from 10 to 19, since Next
        /// excludes its upper bound, and allows a drop. Otherwise it counts down by one with 0 as
        /// the floor.
        /// </summary>
        private bool CheckDrop()
        {
            if (this.WaitUntilNextJunk.GetUnvallidatedValue() <= 0)
            {
                this.WaitUntilNextJunk.ForceSetNewValue(Game1.Rnd, Game1.Rnd.Next(10, 20));
                return true;
            }

            this.WaitUntilNextJunk.SmartAddValue_MinimumThreshold(true, -1, 0, 0);
            return false;
        }

        /// <summary>
        /// Resets the shown count, bumps one of the two read counters, then raises JMail by one. If
        /// JMail is still negative, it is first set to 0 and the junk mail UI is unblocked, so the
        /// first read leaves JMail at 1.
        /// </summary>
        public void ReadJunkMail(bool WasFakeMail)
        {
            this.TotalJunksSHownLifeTime = 0;

            if (WasFakeMail)
            {
                TotalJunkMailRead++;
            }
            else
            {
                TotalFakeJunkMailRead++;
            }
            
            if (!ShouldJunkMailBeUnlocked())
            {
                this.JMail.ForceSetNewValue(Game1.Rnd,0);
                GameFlags.UI_JunkMailUIBlocked = false;
            }

            this.JMail.SmartAddValue_MinimumThreshold(false, 1, 0, 0);
          
        }


        /// <summary>
        /// Uses the full read of JMail; the ticket succeeds when JMail has reached 50, which also
        /// sets TI_Tns to 12. JMail goes back to 0 whether or not it succeeds.
        /// </summary>
        public bool UseTck()
        {
            bool ret = false;
            GetJunkMail(false, out ret);
            
            if (ret)
            {
                this.JMail.ForceSetNewValue(Game1.Rnd, 0);
                this.TI_Tns.ForceSetNewValue(Game1.Rnd, 12);

                return true;
            }

            this.JMail.ForceSetNewValue(Game1.Rnd, 0);

            return false;
        }

        /// <summary>
        /// Raises JMail by 49; starting from 0, that leaves it one short of the 50 GetJunkMail
        /// needs.
        /// </summary>
        public void SetToFX()
        {

            this.JMail.SmartAddValue_MinimumThreshold(false, 49, 0, 0);
        }

        public bool ShouldJunkMailBeUnlocked()
        {

            return (this.JMail.GetUnvallidatedValue() >= 0);
        }


        /// <summary>
        /// Queue order: the oldest Gft added by SetGft comes out first, and null is returned when
        /// none are waiting.
        /// </summary>
        public Gft GetNextItemRevealType()
        {
            Gft ret = null;
            if (this.gfts.Count > 0)
            {
                ret = this.gfts[0];
                gfts.RemoveAt(0);
            }
            return ret;
        }

        public void SetGft(Gft gft)
        {
            this.gfts.Add(gft);
        }

        public int GetNumberofSfts()
        {
            return gfts.Count;
        }

        public Language GetLanguage()
        {
            return this.language;
        }

        /// <summary>
        /// The TRC helper is rebuilt only when the language actually changes, while TextSettings
        /// switches on every call.
        /// </summary>
        public void SetLanguage(Language _language)
        {
            

            if (this.language != _language)
            {
                this.language = _language;

                TRC_Helper.TRC_Main.InitializeTRC_Helper(Game1.WHitePixelRect, this.language);
            }

            TextSettings.SwitchLanguage(_language);
        }

        public int GetFishCaught()
        {
            return -TotalFishCaught;
        }

        /// <summary>
        /// Because the count is stored negated, removing a catch means adding one, and only while
        /// the value is below zero, so the reported count stops at 0.
        /// </summary>
        public void DecrementFishCaughtByOne()
        {
            if(TotalFishCaught < 0)
            {
                TotalFishCaught++;
            }
        }

        public void AddFishCaught()
        {
            this.TotalFishCaught--;
        }

        /// <summary>
        /// Adds a point only while the pair is consistent. Example: total 5 with secret 1 (5 / 3)
        /// becomes total 6 with secret 2; if the secret no longer matches, no point is added.
        /// </summary>
        public void AddPoint()
        {
            if(SecretClickyGameScore == TotaleScoreForClickyGame / 3)
            {
                TotaleScoreForClickyGame++;
                SecretClickyGameScore = TotaleScoreForClickyGame / 3;
            }
        }

        /// <summary>
        /// Keeps the higher of the stored best and LastScore; a tie is not a new best.
        /// </summary>
        public int GetBestClickyScore(int LastScore, out bool WasNewbest)
        {
            WasNewbest = false;
            if (BestClickyScore < LastScore)
            {
                WasNewbest = true;
                BestClickyScore = LastScore;
            }

            return BestClickyScore;
        }

        public int GetBestETScore(int LastScore, out bool WasNewbest)
        {
            WasNewbest = false;
            int ScoreGot = ETScore.GetUnvallidatedValue();
            // The comparison uses the stored ET best. The validated read is done only when the
            // last score beats the quick value.
            if (ScoreGot < LastScore)
            {
                ScoreGot = ETScore.SmartGetValue(false, 0);
                if (ScoreGot < LastScore)
                {
                    WasNewbest = true;
                    // Only a strictly higher score is stored, with the wrapper reseeded from
                    // Game1.Rnd.
                    ETScore.ForceSetNewValue(Game1.Rnd, LastScore);
                    ScoreGot = LastScore;
                }
            }

            return ScoreGot;
        }

        /// <summary>
        /// A quick get returns the total as is. A full get first zeroes both the total and the
        /// secret when they break the divide-by-3 rule.
        /// </summary>
        public long GetTotalScoreForClickGame(bool QuickGet)
        {
            if (!QuickGet)
            {
                if (SecretClickyGameScore != TotaleScoreForClickyGame / 3)
                {
                    SecretClickyGameScore = 0;
                    TotaleScoreForClickyGame = 0;
                }
            }

            return TotaleScoreForClickyGame;
        }

        public bool HasThisTutorialBeenCompleted(TutorialType tutorial)
        {
            return this.TutorialsShownArray[(int)tutorial];
        }

        /// <summary>
        /// Analytics is sent before the flag is set, and on every call, even for a tutorial already
        /// complete.
        /// </summary>
        public void SetTutorialComplete(TutorialType tutorialComplete)
        {
            Utils.Analytics_Folder.TutorialAppAnalytics.TutorialAnalytics(tutorialComplete, analyticsProgress);

            this.TutorialsShownArray[(int)tutorialComplete] = true;
        }

        /// <summary>
        /// Replaces every depth entry with a fresh wrapper; LoadStats calls this so saved values
        /// load into new objects.
        /// </summary>
        private void CreateDepthArray()
        {
            this.Depth_by_i_obfiscators = new NumberObfiscatorV1[9];
            for (int i = 0; i < Depth_by_i_obfiscators.Length; i++)
            {
                Depth_by_i_obfiscators[i] = new NumberObfiscatorV1(Game1.Rnd);
            }
        }

        /// <summary>
        /// The IslandName value is the index, so it must be below the 9 entries made by
        /// CreateDepthArray.
        /// </summary>
        public int GetMaxDepthReached(IslandName island, bool QuickGet = true)
        {
            return this.Depth_by_i_obfiscators[(int)island].SmartGetValue(QuickGet, 0);
        }

        public void LineBreak(IslandName island, int Depth)
        {
            this.CheckMaxDepth(island, Depth);
        }

        public void LineMax(int LineLength, IslandName island)
        {
            this.CheckMaxDepth(island, LineLength);
        }

        /// <summary>
        /// Compares against the quick value and stores only a deeper result, so the value only
        /// rises; LineBreak and LineMax both feed it.
        /// </summary>
        private void CheckMaxDepth(IslandName island, int Depth)
        {
            int val = this.Depth_by_i_obfiscators[(int)island].GetUnvallidatedValue();

            if(Depth > val)
            {
                this.Depth_by_i_obfiscators[(int)island].SetNewValue(Depth);
            }
        }

        /// <summary>
        /// Writes fields in the exact order LoadStats reads them, with every array and list
        /// preceded by its length. Adding, removing or reordering a write needs the same change in
        /// LoadStats, or later fields load from the wrong position.
        /// </summary>
        public void SaveStats(Writer writer)
        {


            
            
            writer.WriteInt("s", (int)this.language);

            writer.WriteInt("s", this.TutorialsShownArray.Length);
            for (int i = 0; i < this.TutorialsShownArray.Length; i++)
            {
                writer.WriteBool("s", this.TutorialsShownArray[i]);
            }

            writer.WriteInt("s", this.Depth_by_i_obfiscators.Length);
            for (int i = 0; i < Depth_by_i_obfiscators.Length; i++)
            {
                this.Depth_by_i_obfiscators[i].SaveObfiscator(writer);
                this.Depth_by_i_obfiscators[i].GetUnvallidatedValue();
            }
            // Purchases are written as pairs, sales run then times purchased, one pair per
            // TimesPurchased entry; a SalesRun entry past the list's end is written as 0.
            writer.WriteInt("s", this.TimesPurchased.Count);

            for (int i = 0; i < TimesPurchased.Count; i++ )
            {
                if (i < SalesRun.Count)
                {
                    writer.WriteInt("s", SalesRun[i]);
                }
                else
                {
                    writer.WriteInt("s", 0);
                }

               writer.WriteInt("s", TimesPurchased[i]);
            }

            writer.WriteLong("s", this.TotaleScoreForClickyGame);
            writer.WriteLong("s", this.SecretClickyGameScore);
            writer.WriteInt("s", this.BestClickyScore);

            this.JMail.SaveObfiscator(writer);
            writer.WriteInt("s", this.TotalFishCaught);
            writer.WriteInt("s", this.TotalJunksSHownLifeTime);
            writer.WriteInt("s", this.TotalJunkMailRead);

            this.WaitUntilNextJunk.SaveObfiscator(writer);

            writer.WriteInt("s", this.COnsecutiveRequestsOnRarity);

            writer.WriteInt("s", this.InterstitialsPlayed.Length);
            for (int i = 0; i < this.InterstitialsPlayed.Length; i++)
            {
                writer.WriteBool("s", this.InterstitialsPlayed[i]);
            }
            writer.WriteInt("s", this.ConexcutiveRealInterstitials);
            writer.WriteInt("s", this.COnsecutiveFakeInterstitials);

            TInFnd.SaveObfiscator(writer);
            TI_Tns.SaveObfiscator(writer);

            writer.WriteInt("s", this.CustomSongsPlayed.Length);
            for (int i = 0; i < CustomSongsPlayed.Length; i++)
            {
                writer.WriteBool("s", this.CustomSongsPlayed[i]);
            }

            ETScore.SaveObfiscator(writer);

            writer.WriteFloat("s", this.AquaScore);

            writer.WriteInt("s", this.AdvertsSeen.Length);
            for (int i = 0; i < this.AdvertsSeen.Length; i++)
            {
                writer.WriteInt("s", this.AdvertsSeen[i]);
            }





        }

        /// <summary>
        /// One scratch integer receives the language first and then each stored length. Stored
        /// lengths are used directly as loop bounds. Tutorial, interstitial, song and advert values
        /// go into arrays built by the constructor, so a length above their sizes (35, 8, 8, 8)
        /// would run past the end.
        /// </summary>
        public void LoadStats(Reader reader, int VersionNumberForLoad)
        {
            int NumberOfDepthsToLoad = 0;

            

            reader.ReadInt("s", ref NumberOfDepthsToLoad);
            this.language = (Language)NumberOfDepthsToLoad;

            reader.ReadInt("s", ref NumberOfDepthsToLoad);
            for (int i = 0; i < NumberOfDepthsToLoad; i++)
            {
                reader.ReadBool("s", ref this.TutorialsShownArray[i]);
            }

            // Saves marked version 10 get HasRevealedAquarium set whenever
            // TextMessageTutorialStart was shown.
            if (VersionNumberForLoad == 10)
            {
                if (this.TutorialsShownArray[(int)TutorialType.TextMessageTutorialStart])
                {
                    this.TutorialsShownArray[(int)TutorialType.HasRevealedAquarium] = true;
                }
            }

            CreateDepthArray();
            reader.ReadInt("s", ref NumberOfDepthsToLoad);
            for (int i = 0; i < NumberOfDepthsToLoad; i++)
            {
                this.Depth_by_i_obfiscators[i].LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
                this.Depth_by_i_obfiscators[i].GetUnvallidatedValue();
            }

            reader.ReadInt("s", ref NumberOfDepthsToLoad);
            // Both lists are rebuilt from the saved pairs, so after loading their length equals
            // the saved count, not the ten defaults.
            this.TimesPurchased = new List<int>();
            this.SalesRun = new List<int>();
            for (int i = 0; i < NumberOfDepthsToLoad; i++)
            {
                int Reader = 0;
                reader.ReadInt("s", ref Reader);
                SalesRun.Add(Reader);
                reader.ReadInt("s", ref Reader);
                this.TimesPurchased.Add(Reader);
            }

            reader.ReadLong("s", ref this.TotaleScoreForClickyGame);
            reader.ReadLong("s", ref this.SecretClickyGameScore);
            reader.ReadInt("s", ref this.BestClickyScore);


            // JMail, TInFnd and TI_Tns are replaced by new wrappers before loading, while
            // WaitUntilNextJunk and ETScore load into the instances made in the constructor.
            this.JMail = new NumberObfiscatorV1(Game1.Rnd);
            this.JMail.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadInt("s", ref this.TotalFishCaught);
            reader.ReadInt("s", ref this.TotalJunksSHownLifeTime);
            reader.ReadInt("s", ref this.TotalJunkMailRead);


            this.WaitUntilNextJunk.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            reader.ReadInt("s", ref this.COnsecutiveRequestsOnRarity);


            reader.ReadInt("s", ref NumberOfDepthsToLoad);
            for (int i = 0; i < NumberOfDepthsToLoad; i++)
            {
                reader.ReadBool("s", ref this.InterstitialsPlayed[i]);
            }

            reader.ReadInt("s", ref this.ConexcutiveRealInterstitials);
            reader.ReadInt("s", ref this.COnsecutiveFakeInterstitials);

            this.TInFnd = new NumberObfiscatorV1(Game1.Rnd);
            this.TInFnd.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            this.TI_Tns = new NumberObfiscatorV1(Game1.Rnd);
            this.TI_Tns.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);


            reader.ReadInt("s", ref NumberOfDepthsToLoad);
            for (int i = 0; i < NumberOfDepthsToLoad; i++)
            {
                reader.ReadBool("s", ref this.CustomSongsPlayed[i]);
            }

            this.ETScore.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadFloat("s", ref AquaScore);

            reader.ReadInt("s", ref NumberOfDepthsToLoad);
            for (int i = 0; i < NumberOfDepthsToLoad; i++)
            {
                reader.ReadInt("s", ref this.AdvertsSeen[i]);
            }

            // Saves older than version 10 get PinkHeartGoldFixRecord marked complete.
            if (VersionNumberForLoad < 10)
            {
                this.TutorialsShownArray[(int)TutorialType.PinkHeartGoldFixRecord] = true;
            }

            


    }

        /// <summary>
        /// Reads the block written by SaveStatsV3; MiniGamesStarted is recreated with 12 entries,
        /// and the saved count bounds the loop.
        /// </summary>
        public void LoadStatsV3(Reader reader)
        {
            int NumberOfDepthsToLoad = 0;

            reader.ReadInt("s", ref NumberOfDepthsToLoad);
            this.MiniGamesStarted = new bool[12];
            for (int i = 0; i < NumberOfDepthsToLoad; i++)
            {
                reader.ReadBool("s", ref this.MiniGamesStarted[i]);
            }
        }
        /// <summary>
        /// Mirrors SaveStatsV5: the check-in day count, then the analytics progress data.
        /// </summary>
        public void LoadStatsV5(Reader reader)
        {
            reader.ReadInt("s", ref this.DaysSinceBuyingAMonkey);
            analyticsProgress.LoadAnalyticsProgressData(reader);
        }

        public void LoadStatsV6(Reader reader)
        {
            this.PityCounter.LoadObfiscatorValuesFromFile(Game1.Rnd,reader);
        }

        /// <summary>
        /// Writes the length, then one flag per mini game, the layout LoadStatsV3 expects.
        /// </summary>
        public void SaveStatsV3(Writer writer)
        {
            writer.WriteInt("s",this.MiniGamesStarted.Length);
            for (int i = 0; i < MiniGamesStarted.Length; i++)
            {
                writer.WriteBool("s",this.MiniGamesStarted[i]);
            }
        }

        public void SaveStatsV5(Writer writer)
        {
            writer.WriteInt("s", this.DaysSinceBuyingAMonkey);
            analyticsProgress.SaveAnalyticsProgressData(writer);
        }

        /// <summary>
        /// Writes only the pity counter's wrapper; LoadStatsV6 reads it back into the existing
        /// instance.
        /// </summary>
        public void SaveStatsV6(Writer writer)
        {
             this.PityCounter.SaveObfiscator(writer);
        }



    }
}
