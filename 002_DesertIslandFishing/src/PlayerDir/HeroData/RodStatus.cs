/*
 * Tracks one fishing rod's unlock flag and its upgrade counters (perfect, depth, width and overall
 * level), each held in a NumberObfiscatorV1, and turns them into casting values by looking up this
 * rod's entry in Rods.RodData.rod_entries. TryAndUpgrade spends the player's coins and raises the
 * depth and level counters together, and GetIsMaxLevl uses the same depth span as TryAndUpgrade to
 * find the cap. SaveRodStatus and LoadRodStatus must keep the same field order, because the reader
 * takes values in the order the writer put them.
 */
using SEngine;
using SEngine.Objects;
using Microsoft.Xna.Framework;
namespace DesertIslandFishing.PlayerDir.HeroData
{
    class RodStatus
    {
        private bool IsUnlocked = false;

        public Rods.RodType thisroddtype;

        /// <summary>
        /// Each counter is built in the constructor with Game1.Rnd, so it is not null once the
        /// object exists.
        /// </summary>
        NumberObfiscatorV1 PerfectUpgrade = null, DepthUpgrade = null, WidthUpgrade = null;
        NumberObfiscatorV1 UpgradeLev = null;
        public RodStatus(Rods.RodType rodtype)
        {
            thisroddtype = rodtype;
            PerfectUpgrade = new NumberObfiscatorV1(Game1.Rnd);
            DepthUpgrade = new NumberObfiscatorV1(Game1.Rnd);
            WidthUpgrade = new NumberObfiscatorV1(Game1.Rnd);
            UpgradeLev = new NumberObfiscatorV1(Game1.Rnd);
        }
        public int GetLevel(bool QuickGet)
        {
            return UpgradeLev.SmartGetValue(QuickGet);
        }
        public void GR()
        {
            IsUnlocked = true;
        }
        /// <summary>
        /// Cost comes from this rod type's entry, using the unlock flag and level of that rod type
        /// on the player's currently selected hero. If the entry reports the rod as maxed, the
        /// method returns false before any coins are spent.
        /// </summary>
        public bool TryAndUpgrade(Rods.RodType rod,Player player)
        {
            bool _Maxed_ = false;
            int _CoinCost_ = Rods.RodData.rod_entries[(int)rod].GetCost(player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].rods[(int)rod].GetIsUnlocked(), player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].rods[(int)rod].GetLevel(true),out _Maxed_);
            if (_Maxed_ == true)
            {
                return false; 
            }
            if (player.inventory.TryToSpendCoins(_CoinCost_))
            {
            
                int StartDepth = Rods.RodData.rod_entries[(int)rod].GetMInDepthForThisRod();
                int EndDepth = Rods.RodData.rod_entries[(int)rod].GetMaxDepthForThisRod();
               // The level cap is the depth span; for example, min depth 10 and max depth 15 give
               // a cap of 5, so upgrades are allowed at levels 0 to 4 and the level stops at 5.
               int HightestUpgrade = EndDepth-StartDepth;
               if (UpgradeLev.SmartGetValue(false) >= HightestUpgrade)
               {
                   return false;
               }
                // Depth and level both go up by one, so they stay in step, and the flag asks the
                // casting game to reset and pick up the new line length.
                DepthUpgrade.SmartAddValue_MinimumThreshold(false, 1);
              GameFlags.ForceResetCastingGame = true;
                UpgradeLev.SmartAddValue_MinimumThreshold(false, 1);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Unlike GR, which always sets the flag, this returns true only when the rod was locked
        /// before the call.
        /// </summary>
        public bool SetUnlocked()
        {
            if (IsUnlocked == true)
            {
                return false;
            }
            IsUnlocked = true;
            return true;
        }

        /// <summary>
        /// With the default of -1 the stored flag is returned as is. With a hero level of 0 or
        /// more, the rod must also be unlocked and the level must meet the rod's ReqLevel.
        /// </summary>
        public bool GetIsUnlocked(int UseHeroLevelAsFilter = -1)
        {
            if (UseHeroLevelAsFilter>-1)
            {
                if (IsUnlocked == true && UseHeroLevelAsFilter >= Rods.RodData.rod_entries[(int)thisroddtype].ReqLevel)
                {
                    return true;
                }
                return false;
            }
            return IsUnlocked;
        }

        /// <summary>
        /// Uses the same max-minus-min depth cap as TryAndUpgrade, so it is true exactly when
        /// TryAndUpgrade would refuse the upgrade for that reason.
        /// </summary>
        public bool GetIsMaxLevl()
        {
            Rods.RodData.rod_entries[(int)thisroddtype].GetStartingDepth();
            int EndDepth = Rods.RodData.rod_entries[(int)thisroddtype].GetMaxDepthForThisRod();
            int StartDepth = Rods.RodData.rod_entries[(int)thisroddtype].GetMInDepthForThisRod();
            if (GetLevel(true) >= EndDepth- StartDepth)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Linear blend between the start and end widths for the current width upgrade. For
        /// example, head 200, tail 100 and Percent 0.25 give 200 + (-100 × 0.25) = 175; the int
        /// cast truncates any fraction.
        /// </summary>
        public int GetCastBarWidth(float Percent)
        {
            int head = Rods.RodData.rod_entries[(int)thisroddtype].GetStartingWidth(WidthUpgrade.SmartGetValue(false));
            int tail= Rods.RodData.rod_entries[(int)thisroddtype].GetEndingWidth(WidthUpgrade.SmartGetValue(false));

            return (int)(head + ((tail - head) * Percent));
        }

        public int GetPerfectWidth()
        {
            return Rods.RodData.rod_entries[(int)thisroddtype].GetPerfectWidth(PerfectUpgrade.SmartGetValue(false));
        }

        public int GetStartLineLength(bool QuickGet)
        {
            return Rods.RodData.rod_entries[(int)thisroddtype].GetStartingDepth();
        }

        public int GetLineLength(bool QuickGet)
        {
            return Rods.RodData.rod_entries[(int)thisroddtype].GetLineLength(DepthUpgrade.SmartGetValue(QuickGet));

        }

        public int GetMetersPerSegement()
        {
            int _XCurrent_ = GetLineLength(true);
            int _StartingPos_ = Rods.RodData.rod_entries[(int)thisroddtype].GetStartingDepth();
            _XCurrent_ = (_XCurrent_ - _StartingPos_) / Rods.RodData.rod_entries[(int)thisroddtype].Segements;
            if (_XCurrent_ < 1)
            {
                _XCurrent_ = 1;
            }

            return _XCurrent_;
        }
        public float GetSafeTime()
        {
            return Rods.RodData.rod_entries[(int)thisroddtype].GetSafeTime();
     
        }
        public float GetMaxTime()
        {
            return Rods.RodData.rod_entries[(int)thisroddtype].GetDangerTime();
        }
        public int GetSegements()
        {
            return Rods.RodData.rod_entries[(int)thisroddtype].Segements;
        }
        public void SaveRodStatus(Writer writer)
        {
            writer.WriteBool("r", IsUnlocked);
            PerfectUpgrade.SaveObfiscator( writer);
            DepthUpgrade.SaveObfiscator( writer);
            // An extra int written after DepthUpgrade; LoadRodStatus reads it back at the same
            // position.
            writer.WriteInt("r", DepthUpgrade.GetUnvallidatedValue());
            DepthUpgrade.GetUnvallidatedValue();
            WidthUpgrade.SaveObfiscator( writer);
            UpgradeLev.SaveObfiscator( writer);
        }

        public  void LoadRodStatus(Reader reader)
        {
            reader.ReadBool("r", ref IsUnlocked);
            PerfectUpgrade.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            // DepthUpgrade is replaced with a fresh instance before loading, while the other
            // counters load into their existing instances.
            DepthUpgrade =new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
           

            DepthUpgrade.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            int fk =0;
            // Reads the int written by SaveRodStatus after DepthUpgrade, so the reader stays in
            // step for WidthUpgrade and UpgradeLev; the value itself is dropped.
            reader.ReadInt("r", ref fk);

            WidthUpgrade.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            UpgradeLev.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }
    }
}
