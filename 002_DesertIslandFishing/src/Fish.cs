/*
 * Builds one fish species from a parsed CSV row and derives the tuning the catch minigame,
 * aquarium and rarity code read from it. The Fish constructor reads columns by CSVSetUp index,
 * then replaces several of those values with numbers derived from the fish index and a Random
 * seeded with that index, so every species gets the same stats each run. HandBalanceStats
 * overrides and per-species multipliers are applied between those steps, so their order decides
 * which value wins. TensionInfo, HookGameData and EraticnessInfo hold the minigame settings; each
 * can be built from numbers or parsed from a comma-separated string, and Fish hands them out
 * through lazy getters.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using DesertIslandFishing.FishingGameMode.GameController.CastingMechanic;
using DesertIslandFishing.HookBait;
using SEngine;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.Aquarium.Environment.FishTanks;
using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.FishingGameMode.HookCatchMiniGame;
using Tank = DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;

namespace DesertIslandFishing
{
    /// <summary>
    /// One species' data; THisFishIndex both identifies it and seeds every derived stat.
    /// </summary>
    class Fish
    {        
        /// <summary>
        /// Base seconds set by SetAutoBreakTime; GetBreakTime scales it by OverBal unless a
        /// hand-balanced value exists.
        /// </summary>
        float BreakTime;
        int RefNameStringID;
        int FishDescription;
        public Rectangle DrawRect;
        public Rectangle IconRect;
        public Vector2 HookedOrigin;
        public int TextureSheetID;
        public int Strength;
        string Eraticness;
        /// <summary>
        /// Starts as the CSV value but is replaced by the FTime result in the constructor, then
        /// hand balanced and multiplied for a few species.
        /// </summary>
        public float Time;
        /// <summary>
        /// Catch zone width: the CSV number times 0.1 at first (45 gives 4.5), then replaced by
        /// FWidth and scaled by the balance steps in the constructor.
        /// </summary>
        public float Width;
        public int MinDepth;
        public int MaxDepth;
        public int SetID;
        string ReelInTimer;
        public int THisFishIndex;
        /// <summary>
        /// Island list parsed from the Location column; several methods read only the first entry
        /// as the fish's home island.
        /// </summary>
        public List<DesertIslandFishing.WorldRenderer.Island.IslandName> locations;
        /// <summary>
        /// Filled by SetAutoTension in the constructor, so GettensionTimerInfo returns this fixed
        /// object rather than parsing ReelInTimer.
        /// </summary>
        TensionInfo Tension_Info;
        string hookdatastring;
        /// <summary>
        /// Set by SetAutoHookData during construction; GetHookData parses hookdatastring only while
        /// this is still null.
        /// </summary>
        HookGameData hookdata;
        int Rarity;
        string HookAcceleration;
        public int BarMovementSpeed;
        public int HookMovementSpeed;
        int debughardness = -1;
        public int CatchBarMovementSpeed;
        /// <summary>
        /// -1 means no exclusive bait; SetUpExclusiveBait(HookBaitData) fills these slots with
        /// positions in the Baits and Hooks sublists.
        /// </summary>
        public  int ExclusiveBait = -1;
        public int SecondExclusiveBait = -1;
        public int ExclusiveHook = -1;
       
        /// <summary>
        /// Built by SetAutoEraticness, or parsed from the Eraticness column for the species that
        /// method special-cases.
        /// </summary>
        EraticnessInfo eraticnessInfo;
        internal static float Scale_Scale = 0.1f;
        bool AUtoBalance;
        public bool IsFoil;
        /// <summary>
        /// Raw text of the IsFoil column; SetUpExclusiveBait parses it as master-list bait and hook
        /// indices.
        /// </summary>
        string FoilData;
        FStrength fstrength;
        public masterFishCategory masterfishckass;
        public bool CanBePlaced;
        public int Difficulty;
        public int RotationOffset;
        FWidth fwidth;
        /// <summary>
        /// Cached result of GetTankSize; None means it has not been computed yet.
        /// </summary>
        DesertIslandFishing.Aquarium.Environment.FishTanks.Tank.TankSize tanksize = DesertIslandFishing.Aquarium.Environment.FishTanks.Tank.TankSize.None;
        /// <summary>
        /// Balance factor drawn in the constructor; GetBreakTime divides by it, so values under 1
        /// lengthen break time and values over 1 shorten it.
        /// </summary>
        public float OverBal;
        /// <summary>
        /// Width multiplier drawn in the constructor's balance step; stays 0 when that step is
        /// skipped.
        /// </summary>
        public float WDtBalance;
        public BarPauseInfo barauseinfo;
        public MicroOscillator microoscillator;    
        public BarScalerInfo barscalinginfo;
        public float StrengthVariance;
        public float AccuracyVariance;
        public float SkillVariance;
        public Fish(List<string> RowData, ref int TotalCategories, int _THisFishIndex)
        {
            THisFishIndex = _THisFishIndex;
            int RowDataIterator = 1;
            // Each cell is read by its CSVSetUp column constant, not by position; Convert.ToInt32
            // throws FormatException on a non-numeric or empty cell, so every numeric column must
            // be filled.
            this.RefNameStringID = Convert.ToInt32(RowData[CSVSetUp.FISH]);
            RowDataIterator++;
            this.DrawRect = SEngine.StringParser.GetStringToRectangle(RowData[CSVSetUp.DrawRect]);
            RowDataIterator++;
            this.IconRect = SEngine.StringParser.GetStringToRectangle(RowData[CSVSetUp.IconRect]);
            RowDataIterator++;
            this.HookedOrigin = GetStringToVectorTwo(RowData[CSVSetUp.CatchOrigin]);            
            RowDataIterator++;
            this.TextureSheetID = Convert.ToInt32(RowData[CSVSetUp.TextureSheet]);
            RowDataIterator++;
            this.Strength = Convert.ToInt32(RowData[CSVSetUp.Strength]);
            RowDataIterator++;
            this.Eraticness = RowData[CSVSetUp.Eracticness];
            RowDataIterator++;
            this.Time = Convert.ToInt32(RowData[CSVSetUp.TIME_DivideByTen]);
            RowDataIterator++;
            this.Width = Convert.ToInt32(RowData[CSVSetUp.ZoneWidth_PercentDividedByTen]);            
            RowDataIterator++;
            this.Width *= 0.1f;
            this.MinDepth = Convert.ToInt32(RowData[CSVSetUp.DepthMin]);
            RowDataIterator++;
            this.MaxDepth = Convert.ToInt32(RowData[CSVSetUp.DepthMax]);
            RowDataIterator++;
            this.SetID = Convert.ToInt32(RowData[CSVSetUp.SetType]);
            RowDataIterator++;
            this.FishDescription = Convert.ToInt32(RowData[CSVSetUp.FishDescription]);            
            this.ReelInTimer = RowData[CSVSetUp.ReelInTimer];
            this.Rarity = Convert.ToInt32(RowData[CSVSetUp.Rarity]);
            this.HookAcceleration = RowData[CSVSetUp.HookAccel];
            // Any text in the IsFoil column marks the fish as foil; the same text is kept for the
            // bait lookup.
            IsFoil = RowData[CSVSetUp.IsFoil].Length > 0;
            FoilData = RowData[CSVSetUp.IsFoil];
            AUtoBalance = true;
            CanBePlaced = RowData[CSVSetUp.CanBePlaced].Length > 0;
            Difficulty = Convert.ToInt32(RowData[CSVSetUp.Difficulty]);
            // The rotation column may be empty, which leaves RotationOffset at 0.
            if (RowData[CSVSetUp.RotationAmount].Length != 0)
            {
                RotationOffset = Convert.ToInt32(RowData[CSVSetUp.RotationAmount]);
            }
            // Locations must be parsed before FWidth, SetAutoEraticness and SetAutoBreakTime,
            // which read locations[0]; an empty Location cell leaves the list empty and those
            // calls throw ArgumentOutOfRangeException.
            SetUpLocations(RowData[CSVSetUp.Location]);
            hookdatastring = RowData[CSVSetUp.HookStats];
            BarMovementSpeed = Convert.ToInt32(RowData[CSVSetUp.MovementSpeed]);
            // The raw column value is kept because SetBarMovementSpeed rescales BarMovementSpeed
            // later, while the balance branch below tests the unscaled number.
            int barmoveoriginal = BarMovementSpeed;
            // Seeding with the fish index makes every derived stat repeatable. Every helper below
            // draws from this same stream in order, so adding, removing or reordering a draw
            // shifts all later values for every fish.
            Random SeededRnd = new Random(_THisFishIndex);
            // Runs while BarMovementSpeed still holds the raw column value, which this method
            // expects.
            SetCatchBarMovementSpeed(SeededRnd);
            fstrength = new FStrength();
            Strength = fstrength.SetFStrength(_THisFishIndex, SeededRnd, MinDepth, Strength);            
            fwidth = new FWidth();
            Width = fwidth.SetAutoBarWidth(_THisFishIndex, SeededRnd, locations[0], MinDepth);          
            // Reads Rarity and the FWidth result; it also sets hookdata so GetHookData never
            // parses the CSV hook string for this fish.
            SetAutoHookData(_THisFishIndex);
            SetAutoTension();
            SetAutoEraticness(_THisFishIndex, SeededRnd);
            SetAutoBreakTime(SeededRnd);
            FTime finaltimeme = new FTime();
            Time = finaltimeme.SetAutoTimeToCatch(_THisFishIndex, SeededRnd, MinDepth, THisFishIndex, Rarity);
            // The hand-balanced time is applied before the per-species multipliers, so those
            // multipliers scale the hand-set value.
            HandBalanceStats.HandBalanceTime(_THisFishIndex, ref this.Time);
            if (_THisFishIndex == GameFlags.DriftwoodIndex)
            {
                this.Width *= 5;              
            }
            if (_THisFishIndex == GameFlags.FlameAngel)
            {
                this.Time *= 0.6f;
            }

            // Turns the raw speed into the 50-based scale only after the catch bar speed has been
            // derived from the raw value.
            SetBarMovementSpeed(SeededRnd);
            masterfishckass = FishCategories.GetMasterCategoryFromFishCategory((FishSetCategory)SetID);

            // Slow movers (raw speed under 5) get OverBal from 0.3 to 1, which lengthens break
            // time, and on a coin flip, when OverBal is under 0.7, a narrower zone unless a
            // hand-balanced width exists. Faster movers get OverBal from 1 to 2.1 and possibly a
            // wider zone.
            if (barmoveoriginal < 5)
            {
                OverBal = SEngine.MathStuff.getRandomFloat(0.3f, 1f, SeededRnd);

                // Because of short-circuit evaluation the coin flip is drawn only when OverBal is
                // under 0.7, so how many seeded values are consumed here depends on the first
                // draw.
                if (OverBal < 0.7f && SeededRnd.Next(0, 2) == 0)
                {
                    WDtBalance = SEngine.MathStuff.getRandomFloat(0.3f, 0.8f, SeededRnd);
                    if (!HandBalanceStats.HandBalanceWidth(this.THisFishIndex, ref this.Width))
                    {
                        // Example: Width 6 with WDtBalance 0.5 gives 3.
                        this.Width *= WDtBalance;
                    }
                }
            }
            else
            {
                OverBal = SEngine.MathStuff.getRandomFloat(1f, 2.1f, SeededRnd);
                if (OverBal > 1.4f && SeededRnd.Next(0, 2) == 0)
                {
                    WDtBalance = SEngine.MathStuff.getRandomFloat(1.2f, 2f, SeededRnd);
                    this.Width *= WDtBalance;
                }
            }
            if (this.THisFishIndex == GameFlags.EmperorFishIndex)
            {
                this.Time *= 6f;
                // Integer division, so a catch bar speed of 200 becomes 66.
                this.CatchBarMovementSpeed /= 3;
            }            
            // These three read the seeded stream after every draw above, so they depend on all
            // earlier branches.
            barauseinfo = new BarPauseInfo(SeededRnd);
            microoscillator = new MicroOscillator(SeededRnd, this.CatchBarMovementSpeed);
            barscalinginfo = new BarScalerInfo(SeededRnd, this.THisFishIndex);
            // Applied last so a hand-set OverBal replaces the random one.
            HandBalanceStats.HandBalanceOverbal(THisFishIndex, ref this.OverBal);
        }

         /// <summary>
         /// Returns localized text for UltraRare, Rare and veryRare; Common and any other rarity
         /// get an empty string.
         /// </summary>
         public static string GetRarityToRequiredFishBait(DesertIslandFishing.FishingGameMode.FishRarity rarity)
        {
            if (rarity == FishRarity.UltraRare)
            {
                return SEngine.Localization.Localization.GetText(1866);
            }
            else if (rarity == FishRarity.Rare)
            {
                return SEngine.Localization.Localization.GetText(528);
            }
            else if (rarity == FishRarity.veryRare)
            {
                return SEngine.Localization.Localization.GetText(1543);
            }
            return "";
        }
        public float GetRotationOffsetToRadians()
        {
            return MathStuff.GetDegreesToRadians(RotationOffset);
        }
        /// <summary>
        /// Picks the smallest tank class the sprite fits, with a 10-pixel border taken off each
        /// tank dimension. The result is cached in tanksize, so later changes to DrawRect or
        /// RotationOffset are not seen.
        /// </summary>
        public Aquarium.Environment.FishTanks.Tank.TankSize GetTankSize()
        {
            if (tanksize != DesertIslandFishing.Aquarium.Environment.FishTanks.Tank.TankSize.None)
            {
                return tanksize;
            }
            int Width = DrawRect.Width;
            int Height = DrawRect.Height;
            // Only quarter turns of 90 or 270 swap the sides; other rotations use DrawRect as is.
            if (RotationOffset == 90 || RotationOffset == 270)
            {
                Width = DrawRect.Height;
                Height = DrawRect.Width;
            }
            int BorderWidth = 10;
            int BorderHeight = 10;
            // The tests run in order and the first fit wins, so a 40 by 20 sprite fails the first
            // two (20 is over 16), fits 48 by 78 and becomes LongVertical before Small_Standard is
            // tried.
            if (Width <= 36 - BorderWidth && Height <= 26 - BorderHeight)
            {
                tanksize = Tank.TankSize.VerySmallSquare;
            }
            else if (Width <= 72 - BorderWidth && Height <= 26 - BorderHeight)
            {
                tanksize = Tank.TankSize.SmallHorizontal;
            }
            else if (Width <= 58 - BorderWidth && Height <= 88 - BorderHeight)
            {
                tanksize = Tank.TankSize.LongVertical;
            }
            else if (Width <= 72 - BorderWidth && Height <= 52 - BorderHeight)
            {
                tanksize = Tank.TankSize.Small_Standard;
            }
            else if (Width <= 134 - BorderWidth && Height <= 52 - BorderHeight)
            {
                tanksize = Tank.TankSize.LongHorizontal;
            }
            else if (Width <= 134 - BorderWidth && Height <= 88 - BorderHeight)
            {
                tanksize = Tank.TankSize.MediumTank;
            }
            else
            {
                tanksize = Tank.TankSize.Humongous;
            }
            return tanksize;
        }
        /// <summary>
        /// Fixed values: 5 seconds before reel-in fires, 2 seconds of reel-in, multiplier 1.
        /// </summary>
        void SetAutoTension()
        {
            Tension_Info = new TensionInfo(5f, 2f, 1f);
            
        }
        /// <summary>
        /// Maps the raw column value, read as tenths, onto a 50-to-250 scale. Raw 5 becomes 50,
        /// plus a jitter of 0 to 9 (say 3) gives 53, then 50 + 200 * 0.53 = 156.
        /// </summary>
        void SetBarMovementSpeed(Random SeededRnd)
        {
            int LowRange = 50;
            int HighRange = 250;
            this.BarMovementSpeed *= 10;
            // A raw 0 gets no jitter and draws nothing from the seeded stream, ending at exactly
            // 50.
            if (this.BarMovementSpeed > 0)
            {
                this.BarMovementSpeed += SeededRnd.Next(0, 10);
            }
            this.BarMovementSpeed = LowRange + (int)(((float)(HighRange - LowRange)) * (float)BarMovementSpeed * 0.01f);
            
        }
        /// <summary>
        /// Derives the catch bar speed from the raw column value; a raw 0 gives a still bar and
        /// draws no random number.
        /// </summary>
        void SetCatchBarMovementSpeed(Random SeededRnd)
        {
            if (this.BarMovementSpeed == 0)
            {                
                this.CatchBarMovementSpeed = 0;
            }                
            else
            {
                this.CatchBarMovementSpeed = this.BarMovementSpeed;
                float Low = 70;
                float High = 300;

                // The step per raw unit is (300 - 70) * 0.1 = 23.
                float Adder = (High - Low) * 0.1f;
           
                // Raw 4 gives 70 + 4 * 23 = 162; the jitter below adds Next(0, 11), so 0 to 10.
                this.CatchBarMovementSpeed = (int)(70 + (float)this.CatchBarMovementSpeed * Adder);                
                this.CatchBarMovementSpeed += SeededRnd.Next(0, (int)(Adder * 0.5f));
                HandBalanceStats.HandBalanceCatchBarSpeed(THisFishIndex, ref CatchBarMovementSpeed);
            }
        }

        /// <summary>
        /// Base break seconds by home island and minimum depth: on PirateStarter 10 s under depth
        /// 10 and 7 s under 20; elsewhere 6 s under 20; 4 s at depth 20 or more.
        /// </summary>
        void SetAutoBreakTime(Random SeededRandom)
        {
                       
            if (locations[0] == DesertIslandFishing.WorldRenderer.Island.IslandName.PirateStarter && MinDepth < 10)
            {
                this.BreakTime = 10f;

            }
            else if (locations[0] == DesertIslandFishing.WorldRenderer.Island.IslandName.PirateStarter && MinDepth < 20)
            {
                    this.BreakTime = 7f;                
            }
            else if (MinDepth < 20)
            {                
                    BreakTime = 6f;                
            }
            else
            {
                BreakTime = 4f;
            }
        }

        /// <summary>
        /// When HandBalanceBreakTime reports a value, that value (written back through ref) is
        /// returned unscaled. Otherwise OverBal above 1.5 gives a flat 0.65 factor, and any other
        /// OverBal divides: 6 s with OverBal 0.5 gives 12 s, and with 1.8 gives 3.9 s.
        /// </summary>
        public float GetBreakTime()
        {
            if(HandBalanceStats.HandBalanceBreakTime(this.THisFishIndex, ref this.BreakTime))
            {
                return this.BreakTime;
            }
            if (OverBal > 1.5f)
            {
                return BreakTime * 0.65f;
            }
            return BreakTime * (1f/OverBal);
        }
        /// <summary>
        /// Builds the linear hook minigame from index arithmetic alone, with no seeded draws.
        /// Example for index 15: divisible by 3 so true, divisible by 5 so flipped to false, which
        /// HookGameData treats as a Small hook.
        /// </summary>
        void SetAutoHookData(int _THisFishIndex)
        {
            bool HookIsSmall = (_THisFishIndex % 3 == 0);
            if (_THisFishIndex % 5 == 0)
            {
                HookIsSmall = !HookIsSmall;
            }
            //The movement distance on the hook
            int Distance = (_THisFishIndex % 140) / (1 + _THisFishIndex % 3);
            Distance += 70;
            // Example with Rarity 30 and index 15: 60 + 15 + 15 - 6 - 15 = 69, which the floor
            // below raises to 70.
            HookMovementSpeed = Rarity *2 + _THisFishIndex % 66;
            HookMovementSpeed += (_THisFishIndex % 40);
            HookMovementSpeed -= Convert.ToInt32( _THisFishIndex % 9);
            HookMovementSpeed -= _THisFishIndex % 31;            
            // Any result under 80, not just under 70, is set to 70.
            if(HookMovementSpeed < 80)
            {
                HookMovementSpeed = 70;
            }            
            // This local Time is the acceleration timer and hides the Time field inside this
            // method.
            float Acceleration = 0f;
            float Time = 0f;
            // Only indices whose remainder mod 5 is 0, 1 or 2 get acceleration; the rest keep 0,
            // which HookGameData treats as no acceleration.
            if(_THisFishIndex % 5 < 3)
            {
                 Acceleration = _THisFishIndex % 88;
                Acceleration += _THisFishIndex % 37;
                Acceleration *= 0.01f;
                Acceleration++;
                // Halves the part above 1 until the value is at most 2. Index 15 gives (15 + 15) *
                // 0.01 + 1 = 1.3, already in range.
                while (Acceleration > 2f)
                {
                    Acceleration = 1f + (Acceleration - 1f) * 0.5f;
                }
            
                // Index 15 gives 15 * (15 % 7 = 1) = 15, times 0.1 is 1.5.
                Time = _THisFishIndex % 37 * (_THisFishIndex % 7);            
                Time *= 0.1f;
            }
            if (_THisFishIndex == GameFlags.FishInABag)
            {
                // Integer division, so odd speeds round down.
                this.HookMovementSpeed /= 2;
            }
            if(_THisFishIndex == GameFlags.SeaGrapes)
            {
                this.HookMovementSpeed += (this.HookMovementSpeed / 2);
            }
            if(_THisFishIndex == GameFlags.RockAngelFishIndex)
            {
                this.HookMovementSpeed *= 2;
            }
            if(_THisFishIndex == GameFlags.ClamIndex)
            {
                this.HookMovementSpeed /= 2;
            }
            if(_THisFishIndex == GameFlags.SeaGrapes)
            {
                // Widens the zone set by FWidth before the constructor's later balance multipliers
                // are applied.
                this.Width *= 4f;
                this.OverBal = 1.8f;
            }
            
            this.hookdata = new HookGameData(HookIsSmall, Distance, HookMovementSpeed, Acceleration, Time);
            SetUpExclusiveBait(_THisFishIndex);
            if(_THisFishIndex == GameFlags.RockAngelFishIndex)
            {
                this.OverBal = 2f;
            }
            Console.WriteLine("SPEED" + this.BarMovementSpeed);
        }
        void SetUpExclusiveBait(int _THisFishIndex)
        {
            bool AutoExclusiveBaitDisabled = true;
            if (AUtoBalance && !AutoExclusiveBaitDisabled)
            {
                if (_THisFishIndex % 5 == 0)
                {
                    if (_THisFishIndex % 10 == 0)
                    {
                        this.ExclusiveBait = _THisFishIndex % 18;
                    }
                    else
                    {
                        this.ExclusiveBait = _THisFishIndex % 18;
                        this.SecondExclusiveBait = THisFishIndex % 32 * THisFishIndex % 3;
                        this.SecondExclusiveBait = this.SecondExclusiveBait % 18;
                        if (this.SecondExclusiveBait == this.ExclusiveBait)
                        {
                            this.SecondExclusiveBait = -1;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Looks up the localized name by its string ID and uppercases it.
        /// </summary>
        public string GetFishName()
        {
            return SEngine.Localization.Localization.GetText(this.RefNameStringID).ToUpper();
        }
        public string GetFishDescription()
        {
            return SEngine.Localization.Localization.GetText(this.FishDescription).ToUpper();
        }
        /// <summary>
        /// Derives the erratic movement settings from the index and Rarity. Example for index 12:
        /// (12 + 12 + 12) * 0.5 = 18, giving 1.18, plus (12 % 5) / 7 = 0.2857, giving about 1.466
        /// before the depth factor.
        /// </summary>
        void SetAutoEraticness(int _THisFishIndex, Random RandomSeed)
        {
            float baseing = (_THisFishIndex % 70) + (_THisFishIndex % 36) + (_THisFishIndex % 90);
            baseing *= 0.5f;
            baseing = 1 + (((float)baseing) * 0.01f);
            // The float cast makes this a real division, so the term ranges from 0 to 4/7.
            baseing += (((float)_THisFishIndex % 5)/ 7);
            GetTimeMultForEracticness((int)this.MinDepth, ref baseing, this.locations[0], RandomSeed);
            bool flipit = _THisFishIndex % 7 < 4;            
            // Integer halving, so Rarity 25 gives a flip chance of 12.
            int ChanceOFF = this.Rarity / 2;
            bool WIllBurst = this.Rarity % 13 < 6;
            bool GreenEffectOnly = this.Rarity % 3 == 0;
            // Drawn for every fish, including the special-cased ones, so the seeded stream is
            // consumed the same way for all species.
            float BaseMultiplier = SEngine.MathStuff.getRandomFloat(1f, 1.5f, RandomSeed);
            
            // These two species use the hand-written Eraticness column instead of the derived
            // values.
            if (_THisFishIndex == GameFlags.ClamIndex || _THisFishIndex == GameFlags.FlameAngel)
            {
                this.GetEraticness();
            }
            else
            {              
                this.eraticnessInfo = new EraticnessInfo(baseing, BaseMultiplier, flipit, ChanceOFF, WIllBurst, GreenEffectOnly);
                
            }
        }
        /// <summary>
        /// Scales the erraticness base passed as Time: minimum depth 20 or less doubles it, 21 to
        /// 35 on PirateStarter multiplies it by 1.5, and anything else leaves it unchanged.
        /// </summary>
        void GetTimeMultForEracticness(int MinDepth, ref float Time, DesertIslandFishing.WorldRenderer.Island.IslandName island, Random RandomSeed)
        {
            if (MinDepth <= 20)
            {
                Time = Time * 2;
                return;
            }
            if (MinDepth <= 35)
            {
                if (island == DesertIslandFishing.WorldRenderer.Island.IslandName.PirateStarter)
                {
                    Time *= 1.5f;
                }
            }
        }
        /// <summary>
        /// Combines rarity, foil, tank size and the player's sell price into an aquarium value that
        /// is never below 1.
        /// </summary>
        public float GetAquariumV(Player playerforrank)
        {
            // Lower Rarity numbers are rarer, so Rarity 20 starts at 80, times 0.1 is 8, then
            // multiplied by the rarity enum's numeric value plus one.
            float AquariumValue = 100 - this.Rarity;
            float RarityF =  (int)this.GetRarity();            
            AquariumValue *= 0.1f;
            AquariumValue *= RarityF + 1;
            
            if (this.IsFoil)
            {
                AquariumValue *= 1.5f;
            }
            FishRank rank = playerforrank.collection.collectionentries[THisFishIndex].BestRank;
            float BaseRank = (int)rank;
            BaseRank /= 7;
            if ((int)rank == 0 || rank == FishRank.Unranked)
            {
                BaseRank = 0;
            }
            BaseRank++;
            BaseRank = MathHelper.Clamp(BaseRank, 1f, 2f);
            BaseRank = 1f;
            AquariumValue *= BaseRank;
            // Called only to fill the tanksize cache that the switch reads.
            GetTankSize();                  
            switch(this.tanksize)
            {
                case Tank.TankSize.Humongous:
                    AquariumValue *= 5;
                    break;
                case Tank.TankSize.VerySmallSquare:
                    AquariumValue *= 0.5f;
                    break;
                case Tank.TankSize.Small_Standard:
                    AquariumValue *= 1f;
                    break;
                case Tank.TankSize.SmallHorizontal:
                    AquariumValue *= 1.4f;
                    break;
                case Tank.TankSize.LongHorizontal:
                    AquariumValue *= 4f;
                    break;                
                case Tank.TankSize.LongVertical:
                    AquariumValue *= 3f;
                    break;
                case Tank.TankSize.MediumTank:
                    AquariumValue *= 3f;
                    break;
            }
            // Example: a value of 8 in a VerySmallSquare tank becomes 8 * 0.5 * 0.6 = 2.4, which
            // is under 10 and so tripled to 7.2, before the sell cost is added.
            AquariumValue *= 0.6f;
            if(AquariumValue < 10)
            {
                AquariumValue *= 3f;
                
            }

            AquariumValue += playerforrank.fishdata.GetSellCost(THisFishIndex,playerforrank.livestats.hookbaitdata, playerforrank, true);
            if (AquariumValue < 1)
            {
                AquariumValue = 1f;
            }
            return AquariumValue;
        }
        
        public int GetRarityInt()
        {
            return this.Rarity;
        }
        /// <summary>
        /// Maps the numeric Rarity to a tier: 50 and up Common, 25 to 49 Rare, 11 to 24 veryRare,
        /// 10 and below UltraRare. The sardine index is always Common.
        /// </summary>
        public DesertIslandFishing.FishingGameMode.FishRarity GetRarity()
        {
            if (THisFishIndex == GameFlags.SardineIndex)
            {
                return FishRarity.Common;
            }
            if (Rarity >= 50)
            {
                return FishRarity.Common;
            }
            else if (Rarity >= 25)
            {
                return FishRarity.Rare;
            }
            else if(Rarity >= 11)
            {
                return FishRarity.veryRare;
            }
            else
            {                
                return FishRarity.UltraRare;
            }
        }
        /// <summary>
        /// Fills the exclusive slots from FoilData for foil fish. It runs only while every slot is
        /// -1, so once any slot is set, later calls do nothing; with a null hookbaitdata it returns
        /// without change.
        /// </summary>
        public void SetUpExclusiveBait(DesertIslandFishing.HookBait.HookBaitData hookbaitdata)
        {
            if(IsFoil && hookbaitdata != null && ExclusiveBait == -1 && ExclusiveHook == -1 && SecondExclusiveBait == -1)
            {
                List<int> baitsthisfishlikes = SEngine.StringParser.GetIntsFromString(FoilData);
                for(int i = 0; i < baitsthisfishlikes.Count; i++)
                {
                    // Entries are master-list indices into AllEntries; an index outside that list
                    // throws.
                    if(hookbaitdata.AllEntries[baitsthisfishlikes[i]].IsHook)
                    {

                        // Each hook entry overwrites ExclusiveHook, so the last hook listed wins.
                        ExclusiveHook = GetThisMasterBait_ToSubListBait(baitsthisfishlikes[i],hookbaitdata,true);
                    }
                    else
                    {
                        // Baits fill the first slot, then the second; a third or later bait is
                        // ignored.
                        if (ExclusiveBait == -1)
                        {
                            ExclusiveBait = GetThisMasterBait_ToSubListBait(baitsthisfishlikes[i], hookbaitdata, false);
                        }
                        else if (SecondExclusiveBait == -1)
                        {
                            SecondExclusiveBait = GetThisMasterBait_ToSubListBait(baitsthisfishlikes[i], hookbaitdata, false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Turns an AllEntries index into the position of the same entry, compared with ==, in the
        /// Hooks or Baits sublist. The first match is kept, and an entry absent from the sublist
        /// throws.
        /// </summary>
        int GetThisMasterBait_ToSubListBait(int MasterListIndex, DesertIslandFishing.HookBait.HookBaitData hookbaitdata, bool IsHook)
        {
            int Iterator = 0;            
            int Upperbound = hookbaitdata.Hooks.Count;
            if (!IsHook)
            {
                Upperbound = hookbaitdata.Baits.Count;
            }
            bool Found = false;
            for (int i = 0; i < Upperbound; i++)
            {
                if (!Found)
                {
                    if (IsHook)
                    {
                        if (hookbaitdata.Hooks[i] == hookbaitdata.AllEntries[MasterListIndex])
                        {
                            Found = true;
                            Iterator = i;
                        }
                    }
                    else
                    {
                        if (hookbaitdata.Baits[i] == hookbaitdata.AllEntries[MasterListIndex])
                        {
                            Found = true;
                            Iterator = i;
                        }
                    }
                }
            }
            if (Found == false)
            {
                throw new Exception("THIS ARRAY IS ALL SCREWED UP...your number in fish data doesnt match one of the sub baits...");
            }
            return Iterator;
        }
        /// <summary>
        /// Returns the catch rarity after bait effects: the base Rarity plus the CatchMod bonus for
        /// this fish's master category, clamped to 0..100. Example: 95 + 10 gives 100. With a null
        /// CatchMod the base Rarity is only clamped.
        /// </summary>
        public int GetRarity(DesertIslandFishing.FishingGameMode.GameController.CastingMechanic.CatchMod FinalCatchMod, DesertIslandFishing.HookBait.HookBaitData hookbaitdata)
        {
            // Runs first so the exclusive slots are filled before they are checked.
            SetUpExclusiveBait(hookbaitdata);

            int CalculatedRarity = this.Rarity;
            bool MustHaveSpecialBaitForRarity = false;
            bool hasSpecialBaitForRarity = false;
            if (SecondExclusiveBait != -1 || ExclusiveBait != -1 || this.IsFoil)
            {
                MustHaveSpecialBaitForRarity = true;
                if (FinalCatchMod != null)
                {
                    hasSpecialBaitForRarity = FinalCatchMod.HasThisBaitID(this.ExclusiveBait);
                    if (this.SecondExclusiveBait != -1 && hasSpecialBaitForRarity)
                    {
                        hasSpecialBaitForRarity = FinalCatchMod.HasThisBaitID(this.SecondExclusiveBait);
                    }
                }
            }
            if (FinalCatchMod != null)
            {

                CalculatedRarity += FinalCatchMod.BaseAdd[((int)masterfishckass)];
            }
            if (CalculatedRarity > 100)
            {
                CalculatedRarity = 100;
            }
            else if (CalculatedRarity < 0)
            {
                CalculatedRarity = 0;
            }
            return CalculatedRarity;
        }
        /// <summary>
        /// Counts the filled exclusive slots, from 0 to 3.
        /// </summary>
        public int getNumberOfExclusives()
        {
            int Number = 0;
            if (ExclusiveBait != -1)
            {
                Number++;
            }
            if (SecondExclusiveBait != -1)
            {
                Number++;
            }
            if (ExclusiveHook != -1)
            {
                Number++;
            }
            return Number;
        }
        /// <summary>
        /// Parses the CSV hook string only when no hookdata exists; this fish's constructor already
        /// sets it.
        /// </summary>
        public HookGameData GetHookData()
        {
            
            if(hookdata == null)
            {
                this.hookdata = new HookGameData(this.hookdatastring, this.HookAcceleration);
            }
            return this.hookdata;
        }
        /// <summary>
        /// Parses the Eraticness column only when nothing was built yet; SetAutoEraticness calls
        /// this for its special-cased species.
        /// </summary>
        public EraticnessInfo GetEraticness()
        {
            if (eraticnessInfo == null)
            {
                this.eraticnessInfo = new EraticnessInfo(Eraticness);
            }
            return eraticnessInfo;
        }
        public TensionInfo GettensionTimerInfo()
        {
            if (Tension_Info == null)
            {
                Tension_Info = new TensionInfo(this.ReelInTimer);
            }
            return Tension_Info;
        }
        /// <summary>
        /// Splits a comma list of island numbers, ignoring spaces: "1, 3" gives islands 1 and 3,
        /// and an empty string gives an empty list. Two commas in a row pass an empty chunk to
        /// Convert.ToInt32, which throws FormatException.
        /// </summary>
        void SetUpLocations(string LocationsAssString)
        {
            locations = new List<WorldRenderer.Island.IslandName>();
            string NextChunk = "";
            for (int i = 0; i < LocationsAssString.Length; i++)
            {
                if (LocationsAssString[i] == ',')
                {

                    locations.Add((DesertIslandFishing.WorldRenderer.Island.IslandName)Convert.ToInt32(NextChunk));
                    NextChunk = "";
                }
                else if (LocationsAssString[i] != ' ')
                {
                    NextChunk += LocationsAssString[i].ToString();
                }
            }            
            // Adds the last number, which has no trailing comma.
            if (NextChunk.Length != 0)
            {
                locations.Add((DesertIslandFishing.WorldRenderer.Island.IslandName)Convert.ToInt32(NextChunk));
            }
        }
        /// <summary>
        /// Reads "X,Y," into a Vector2. A number is stored only when a comma follows it, so
        /// "12,34," gives (12, 34), while "12,34" sets only X and leaves Y at 0.
        /// </summary>
        internal static Vector2 GetStringToVectorTwo(string RectString)
        {
            Vector2 Value1 = new Vector2();
            string Chunk = "";
            int WhereInRect = 0;
            for (int i = 0; i < RectString.Length; i++)
            {
                if (RectString[i] != ' ')
                {
                    if (RectString[i] == ',')
                    {
                        int Number = Convert.ToInt32(Chunk);
                        if (WhereInRect == 0)
                        {
                            Value1.X = Number;
                        }
                        else if (WhereInRect == 1)
                        {
                            Value1.Y = Number;
                        }

                        Chunk = "";
                        WhereInRect++;
                    }
                    else
                    {
                        Chunk += RectString[i].ToString();
                    }
                }
            }
            return Value1;

        }
        /// <summary>
        /// Same comma-terminated format with four fields in X, Y, Width, Height order: "0,0,32,16,"
        /// gives a 32 by 16 rectangle at the origin. Values past the fourth comma are parsed and
        /// dropped.
        /// </summary>
        internal static Rectangle GetStringToRectangle(string RectString)
        {
            Rectangle Value1 = new Rectangle(0, 0, 0, 0);
            string Chunk = "";
            int WhereInRect = 0;
            for (int i = 0; i < RectString.Length; i++)
            {
                if (RectString[i] != ' ')
                {
                    if (RectString[i] == ',')
                    {
                        int Number = Convert.ToInt32(Chunk);
                        if (WhereInRect == 0)
                        {
                            Value1.X = Number;
                        }
                        else if (WhereInRect == 1)
                        {
                            Value1.Y = Number;
                        }
                        else if (WhereInRect == 2)
                        {
                            Value1.Width = Number;
                        }
                        else if (WhereInRect == 3)
                        {
                            Value1.Height = Number;
                        }
                        WhereInRect++;
                        Chunk = "";
                    }
                    else
                    {
                        Chunk += RectString[i].ToString();
                    }
                }
            }
            return Value1;

        }
        /// <summary>
        /// True when the player's depth value for the fish's home island reaches MinDepth.
        /// </summary>
        public bool IsOnDepthMap(Player player)
        {
            if (player.stats.Depth_by_i_obfiscators[(int)locations[0]].GetUnvallidatedValue() >= MinDepth)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Localized tier name; the default branch covers UltraRare and any other value.
        /// </summary>
        internal static string GetFishRarityToSTring(DesertIslandFishing.FishingGameMode.FishRarity rarity)
        {

            switch (rarity)
            {
                default:
                    return SEngine.Localization.Localization.GetText(1617);
                case DesertIslandFishing.FishingGameMode.FishRarity.Common:
                    return SEngine.Localization.Localization.GetText(1614);
                case DesertIslandFishing.FishingGameMode.FishRarity.Rare:
                    return SEngine.Localization.Localization.GetText(1615);
                case DesertIslandFishing.FishingGameMode.FishRarity.veryRare:
                    return SEngine.Localization.Localization.GetText(1616);
                    
            }
        }
        /// <summary>
        /// Fixed English tier names with the same mapping as the localized version.
        /// </summary>
        internal static string GetFishRarityToEnglishSTring(DesertIslandFishing.FishingGameMode.FishRarity rarity)
        {

            switch (rarity)
            {
                default:
                    return "ULTRA RARE";
                case DesertIslandFishing.FishingGameMode.FishRarity.Common:
                    return "COMMON";
                case DesertIslandFishing.FishingGameMode.FishRarity.Rare:
                    return "RARE";
                case DesertIslandFishing.FishingGameMode.FishRarity.veryRare:
                    return "VERY RARE";
            }
        }
        
    }

    /// <summary>
    /// Settings for the reel-in tension timer: a delay before it fires, how long it lasts and a
    /// multiplier.
    /// </summary>
    class TensionInfo
    {
        public float SecondsReelInWillLast;
        public float SecondsBeforeReelinWillFire;
        public float Multiplier;
        public bool HasTensionTimer;
        public TensionInfo(float _SecondsBeforeReelinWillFire, float _SecondsReelInWillLast, float _Multiplier)
        {
            this.SecondsReelInWillLast = _SecondsReelInWillLast;
            this.SecondsBeforeReelinWillFire = _SecondsBeforeReelinWillFire;
            this.Multiplier = _Multiplier;
            this.HasTensionTimer = true;
        }
        /// <summary>
        /// Parses "delay,duration,multiplier," with delay and duration in tenths of seconds and the
        /// multiplier in hundredths: "50,20,100," gives 5 s, 2 s and 1.0. A null or empty string
        /// means the fish has no tension timer.
        /// </summary>
        public TensionInfo(string InfoString)
        {
            if (string.IsNullOrEmpty(InfoString))
            {
                HasTensionTimer = false;
                return;
            }
            string chunk = "";
            int Counter = 0;
            for (int i = 0; i < InfoString.Length; i++)
            {
                if (InfoString[i] == ',')
                {
                    if (Counter == 0)
                    {
                        this.SecondsBeforeReelinWillFire = Convert.ToInt32(chunk);
                        this.SecondsBeforeReelinWillFire *= 0.1f;
                    }
                    else if (Counter == 1)
                    {
                        this.SecondsReelInWillLast = Convert.ToInt32(chunk);
                        this.SecondsReelInWillLast *= 0.1f;
                    }
                    else if (Counter == 2)
                    {
                        this.Multiplier = Convert.ToInt32(chunk);
                        this.Multiplier *= 0.01f;
                    }
                    chunk = "";
                    Counter++;
                }
                else
                {
                    chunk += InfoString[i].ToString();
                }

            }
            this.HasTensionTimer = true;

        }
    }
    /// <summary>
    /// Settings for the hook minigame: hook size, motion type with linear parameters, and optional
    /// acceleration.
    /// </summary>
    class HookGameData
    {
        public DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookSize hooksize;
        public HookGameType hookgametype;
        public HookInfo_Linear linearinfo;
        public float AccelerationTimer;
        public float AccelerationValue;
        public bool HasAcceleration;
        public HookGameData(string HookDataString, string HookAccel)
        {
            // The first character picks the size; any other character leaves hooksize at the enum
            // default. An empty string throws IndexOutOfRangeException.
            if (HookDataString[0] == 'B')
            {
                this.hooksize = DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookSize.Big;
            }
            else if (HookDataString[0] == 'S')
            {
                this.hooksize = DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookSize.Small;
            }
            // The third character picks the motion type, so the string needs at least three
            // characters; only Linear parses further parameters, from the whole string.
            switch (HookDataString[2])
            {
                case 'L':
                    this.hookgametype = HookGameType.Linear;
                    this.linearinfo = new HookInfo_Linear(HookDataString);
                    break;
                case 'I':
                    this.hookgametype = HookGameType.Instant;
                    break;
                case 'H':
                    this.hookgametype = HookGameType.Hop;
                    break;
                case 'S':
                    this.hookgametype = HookGameType.SinWave;
                    break;
                case 'T':
                    this.hookgametype = HookGameType.SawTooth;
                    break;
                case 'C':
                    this.hookgametype = HookGameType.CircleRepeating;
                    break;
                case 'B':
                    this.hookgametype = HookGameType.Boomerang;
                    break;
            }
            // A leading '#' means no acceleration; otherwise the two parsed numbers are
            // hundredths, so 150 and 200 give a value of 1.5 and a timer of 2.0.
            if (HookAccel[0] == '#')
            {
                this.HasAcceleration = false;               
            }
            else
            {
                this.HasAcceleration = true;                
                Vector2 Values = SEngine.StringParser.GetStringToVector2RoundedNumbersOnly(HookAccel);
                Values *= 0.01f;
                this.AccelerationValue = Values.X;
                this.AccelerationTimer = Values.Y;
            }


        }
        /// <summary>
        /// Built from derived numbers; the motion is always Linear. An Acceleration of 0 leaves
        /// HasAcceleration false.
        /// </summary>
        public HookGameData(bool HookIsBig, int Distance, int Speed, float Acceleration, float AccelerationTime)
        {
            if (HookIsBig)
            {
                this.hooksize = DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookSize.Big;
            }
            else
            {
                this.hooksize = DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookSize.Small;
            }

            this.hookgametype = HookGameType.Linear;
            this.linearinfo = new HookInfo_Linear(Speed, Distance);

            if (Acceleration != 0)
            {
                this.HasAcceleration = true;
                this.AccelerationValue = Acceleration;
                this.AccelerationTimer = AccelerationTime;
            }
        }
    }
    /// <summary>
    /// Settings for erratic movement: switch interval, change scale, direction flip rules, burst
    /// and a green-only effect flag.
    /// </summary>
    class EraticnessInfo
    {
        public float TimeBeforeSwicth;
        public float ChangePercentageOnBase;
        public bool WillFLipDirection;
        public int ChanceOfDirectionFlip;
        public bool IsBurst;
        public bool EffectGreenOnly;

        public EraticnessInfo(float _TimeBeforeSwicth,
            float _ChangePercentageOnBase,
            bool _WillFLipDirection,
            int _ChanceOfDirectionFlip,
            bool _IsBurst,
            bool _EffectGreenOnly)
        {
            this.TimeBeforeSwicth = _TimeBeforeSwicth;
            this.ChangePercentageOnBase = _ChangePercentageOnBase;
            this.WillFLipDirection = _WillFLipDirection;
            this.ChanceOfDirectionFlip = _ChanceOfDirectionFlip;
            this.IsBurst = _IsBurst;
            this.EffectGreenOnly = _EffectGreenOnly;
        }
        /// <summary>
        /// Parses six comma-terminated fields: tenths of seconds, hundredths, T/F, an integer
        /// chance, T/F, T/F. Example: "15,120,T,30,f,t," gives 1.5, 1.2, true, 30, false, true. Any
        /// text other than "T" or "t" reads as false.
        /// </summary>
        public EraticnessInfo(string Text)
        {
            string chunk = "";
            int Counter = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i] == ',')
                {
                    if (Counter == 0)
                    {
                        this.TimeBeforeSwicth = Convert.ToInt32(chunk);
                        this.TimeBeforeSwicth *= 0.1f;
                    }
                    else if (Counter == 1)
                    {
                        this.ChangePercentageOnBase = Convert.ToInt32(chunk);
                        this.ChangePercentageOnBase *= 0.01f;
                    }
                    else if (Counter == 2)
                    {
                        this.WillFLipDirection = (chunk == "T" || chunk == "t");
                    }
                    else if (Counter == 3)
                    {
                        this.ChanceOfDirectionFlip = Convert.ToInt32(chunk);
                    }
                    else if (Counter == 4)
                    {
                        this.IsBurst = (chunk == "T" || chunk == "t");
                    }
                    else if (Counter == 5)
                    {
                        this.EffectGreenOnly = (chunk == "T" || chunk == "t");
                    }
                    chunk = "";
                    Counter++;
                }
                else if (Text[i] != ',')
                {
                    chunk += Text[i].ToString();
                }
            }

        }
    }
}
