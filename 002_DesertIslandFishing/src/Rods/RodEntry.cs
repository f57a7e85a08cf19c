/*
 * Parses one rod's table row of strings into upgrade ranges and answers cost, depth, width and
 * timer queries from them. Depth, the widths, safety width and costs are each wrapped in a
 * LevelUpEntry. Line length, upgrade cost and maximum-level results are worked out from those
 * ranges plus the rod's fixed starting depth. The purchase price is also kept in an encoded form
 * that GetCost decodes.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Rods
{
    class RodEntry
    {
        public LevelUpEntry DepthLevelInfo, StartWidthLevelInfo, EndWidthLevelInfo, SafetyWidthLevelInfo, Cost_LevelInfo, UpgradeCost_level;

        public int Segements;

        int Cs;
        public int StringID;
        public Rectangle IconRect;
        int DescriptionID;
        public int ReqLevel;
        public float BaseTime, MaxTimer;

        int StartDepth;

        public RodEntry(string Depth, string Width, string EndingWidth, string _Segements, string SafteyWidth, string Cost, string UpgradeCost, string Timer, string StrinID, string _IconRect, int _DescriptionID, int _ReqLevel, int _StartDepth)
        {
            StartDepth = _StartDepth;
            ReqLevel = _ReqLevel;

            // Stored as (Cost + 1) * -2, and GetCost reverses it. For example, Cost "50" gives 51
            // * -2 = -102, and -102 * -1 / 2 - 1 = 50.
            Cs = Convert.ToInt32(Cost);
            Cs++;

            Cs *= -2; //make -ve !

            DepthLevelInfo = new LevelUpEntry(Depth);
            StartWidthLevelInfo = new LevelUpEntry(Width);
            EndWidthLevelInfo = new LevelUpEntry(EndingWidth);
            this.Segements = Convert.ToInt32(_Segements);
            SafetyWidthLevelInfo = new LevelUpEntry(SafteyWidth);
            Cost_LevelInfo = new LevelUpEntry(Cost);
            UpgradeCost_level = new LevelUpEntry(UpgradeCost);
            IconRect = SEngine.StringParser.GetStringToRectangle(_IconRect);
            StringID = Convert.ToInt32(StrinID);

            this.DescriptionID = _DescriptionID;


                // Timer holds two integers in tenths of a second, comma-separated, with spaces
                // ignored: "15, 40" gives BaseTime 1.5 and MaxTimer 4.0. Without a comma, BaseTime
                // stays 0 and the whole string becomes MaxTimer. An empty final part makes
                // Convert.ToInt32 throw.
                string Str="";
                for (int t = 0; t < Timer.Length; t++)
                {
                    if (Timer[t] == ',')
                    {
                        BaseTime = Convert.ToInt32(Str);
                        BaseTime = BaseTime * 0.1f;
                        Str = "";
                    }
                    else if (Timer[t] != ' ')
                    {
                        Str += Timer[t];
                    }
                }
                MaxTimer = Convert.ToInt32(Str);
                MaxTimer = MaxTimer * 0.1f;

        }

        /// <summary>
        /// A locked rod returns its decoded purchase price. An unlocked rod returns the price of
        /// its next depth upgrade and reports through IsAtMax when none remain.
        /// </summary>
        public int GetCost(bool ThisRodIsUnlocked_GetCostForUpgrade, int NumberofUpgradesPurchased, out bool IsAtMax)
        {
            IsAtMax = false;
            if (!ThisRodIsUnlocked_GetCostForUpgrade)
            {
                return Cs * -1 / 2 - 1;
            }
            else
            {
                return GetUpgradeCost(NumberofUpgradesPurchased, ref IsAtMax);
            }

        }



        /// <summary>
        /// Interpolates linearly from the start to the end upgrade cost, one step per unit between
        /// minimum and maximum depth, so StartDepth cancels out. For example, start 100, end 500
        /// and a depth range of 20 give 20 per step: after 5 upgrades the cost is 100 + 100 = 200,
        /// and at 20 upgrades it returns 0 with IsAtMax set.
        /// </summary>
        private int GetUpgradeCost(int NumberofUpgradesPurchased, ref bool IsAtMax)
        {
            float Start = (float)UpgradeCost_level.StartValue;
            float End = (float)UpgradeCost_level.EndValue;

            int MaxDepth = (int)GetMaxDepthForThisRod() - (int)GetMInDepthForThisRod();

            float BaseIncrease = (End - Start) / (float)MaxDepth;

            int Cost = ((int)Start + (int)(BaseIncrease * (float)NumberofUpgradesPurchased));

            if (NumberofUpgradesPurchased >= MaxDepth)
            {
                IsAtMax = true;
                return 0;
            }

            return Cost;
        }

        public int GetMaxDepthForThisRod()
        {
            int max = DepthLevelInfo.GetMaxValue();

            return StartDepth + max;
        }

        public int GetMInDepthForThisRod()
        {
            int max = DepthLevelInfo.GetMinValue();

            return StartDepth + max;
        }

        public int GetStartingDepth()
        {
            return StartDepth;
        }

        public string GetDescription()
        {
            return SEngine.Localization.Localization.GetText(DescriptionID);
        }

        public int GetMaxLevelForPerfectUpgrades()
        {
            return SafetyWidthLevelInfo.GetMaxLevel();
        }

        public int GetMaxLevelForWidthUpgrades()
        {
            return StartWidthLevelInfo.GetMaxLevel();
        }

        public int GetPerfectWidth(int CurrentLevel)
        {
            return SafetyWidthLevelInfo.GetValue(CurrentLevel);
        }

        public float GetSafeTime()
        {
            return BaseTime;
        }
        public float GetDangerTime()
        {
            return MaxTimer;
        }

        /// <summary>
        /// Each level adds one unit of line above the rod's minimum depth, matching
        /// GetMInDepthForThisRod() + Level.
        /// </summary>
        public int GetLineLength(int Level)
        {
            int max = DepthLevelInfo.GetMaxValue();
            int min = DepthLevelInfo.GetMinValue();

            return StartDepth + min + Level;
        }

        /// <summary>
        /// Unlike GetMaxDepthForThisRod, this returns the raw depth maximum without StartDepth
        /// added.
        /// </summary>
        public int GaeMaxForThisRod()
        {
            return DepthLevelInfo.GetMaxValue();
        }

        public int GetStartingWidth(int Level)
        {
            return StartWidthLevelInfo.GetValue(Level);
        }

        public int GetEndingWidth(int Level)
        {
            return EndWidthLevelInfo.GetValue(Level);
        }

        public string GetName()
        {
            return SEngine.Localization.Localization.GetText(StringID);
        }
    }
}
