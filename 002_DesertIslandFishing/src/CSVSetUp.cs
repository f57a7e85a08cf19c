/*
 * Records where each named column sits in a row of column names, so a data row can then be read by
 * position. SetUpCSVIndexes walks the row once and writes each match into one of the shared static
 * fields, which any caller reads afterwards. A name the row lacks leaves its field as it was: 0
 * before any call, which points at the first column. The fields keep their values across calls, so
 * a second call with a different row only overwrites the names that row contains.
 */
using System.Collections.Generic;

namespace DesertIslandFishing
{
    class CSVSetUp
    {
        /// <summary>
        /// Every field starts at 0, the first column, so a missing name cannot be told apart from a
        /// name found at position 0.
        /// </summary>
        static internal int FISH = 0;
        static internal int COPIEDNAME = 0;
        static internal int DrawRect = 0;
        static internal int IconRect = 0;
        static internal int CatchOrigin = 0;
        static internal int TextureSheet = 0;
        static internal int RARITYLowerMeansRarer = 0;
        static internal int Strength = 0;
        static internal int Eracticness = 0;
        static internal int TIME_DivideByTen = 0;
        static internal int ZoneWidth_PercentDividedByTen = 0;
        static internal int DepthMin = 0;
        static internal int DepthMax = 0;
        static internal int SetType = 0;
        static internal int FishDescription = 0;
        static internal int Location = 0;
        static internal int ReelInTimer = 0;
        static internal int HookStats = 0;
        static internal int Rarity = 0;
        static internal int HookAccel = 0;
        static internal int MovementSpeed = 0;
        static internal int AutoBalance = 0;
        static internal int IsFoil = 0;
        static internal int CanBePlaced = 0;
        static internal int Difficulty = 0;
        /// <summary>
        /// Matched against setName with a lowercase s, and kept apart from SetType.
        /// </summary>
        static internal int setName = 0;
        static internal int RotationAmount = 0;
        /// <summary>
        /// Positions are zero-based. The row FISH, Strength, DepthMin sets FISH to 0, Strength to 1
        /// and DepthMin to 2, and touches no other field. An empty list changes nothing, and a null
        /// list throws when Count is read.
        /// </summary>
        static internal void SetUpCSVIndexes(List<string> RowData)
        {
            // No break follows a match, so a name listed twice ends with the position of its last
            // copy.
            for (int j = 0; j < RowData.Count; j++)
            {
                // String equality here is ordinal and case-sensitive, so a name with other casing
                // or with surrounding spaces is not matched.
                if (RowData[j] == "FISH")
                {
                    FISH = j;

                }
                else if (RowData[j] == "COPIEDNAME")
                {
                    COPIEDNAME = j;

                }
                else if (RowData[j] == "IconRect")
                {
                    IconRect = j;

                }
                else if (RowData[j] == "CatchOrigin")
                {
                    CatchOrigin = j;

                }
                else if (RowData[j] == "TextureSheet")
                {
                    TextureSheet = j;
                }
                else if (RowData[j] == "RARITYLowerMeansRarer")
                {
                    RARITYLowerMeansRarer = j;
                }
                else if (RowData[j] == "Strength")
                {
                    Strength = j;

                }
                else if (RowData[j] == "Eracticness")
                {
                    Eracticness = j;

                }
                else if (RowData[j] == "ReelInTimer")
                {
                    ReelInTimer = j;

                }
                else if (RowData[j] == "TIME_DivideByTen")
                {
                    TIME_DivideByTen = j;

                }
                else if (RowData[j] == "ZoneWidth_PercentDividedByTen")
                {
                    ZoneWidth_PercentDividedByTen = j;

                }
                else if (RowData[j] == "DepthMin")
                {
                    DepthMin = j;

                }
                else if (RowData[j] == "DepthMax")
                {
                    DepthMax = j;
                }
                else if (RowData[j] == "SetType")
                {
                    SetType = j;

                }
                else if (RowData[j] == "setName")
                {
                    setName = j;

                }
                else if (RowData[j] == "Location")
                {
                    Location = j;

                }
                else if (RowData[j] == "Rarity")
                {
                    Rarity = j;

                }
                else if (RowData[j] == "FishDescription")
                {
                    FishDescription = j;

                }
                else if (RowData[j] == "HookStats")
                {
                    HookStats = j;

                }
                else if (RowData[j] == "HookAccel")
                {
                    HookAccel = j;

                }
                else if (RowData[j] == "MovementSpeed")
                {
                    MovementSpeed = j;

                }
                else if (RowData[j] == "AutoBalance")
                {
                    AutoBalance = j;

                }
                else if (RowData[j] == "DrawRect")
                {
                    DrawRect = j;

                }
                else if (RowData[j] == "Foil")
                {
                    // The column is named Foil, not IsFoil.
                    IsFoil = j;

                }
                else if (RowData[j] == "CanBePlaced")
                {
                    CanBePlaced = j;

                }
                else if (RowData[j] == "Difficulty")
                {
                    Difficulty = j;

                }
                else if (RowData[j] == "RotationAmount")
                {
                    RotationAmount = j;

                }
            }
        }

    }
}
