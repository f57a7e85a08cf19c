/*
 * Reads rod definitions from Rods.csv into a static array and answers rod queries against it.
 * LoadRod must run first: it finds each needed column by its header text in row 0, then turns
 * every later row into a RodEntry stored one slot below its row number. GetMaxRodDepthForLevel
 * scans that array for the deepest rod a hero's level allows, and GetCostForNextUpgrade indexes it
 * by a rod type to price the next upgrade. Both read rod_entries directly, so they depend on
 * LoadRod having filled it.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;

using DesertIslandFishing.Heroes;
using DesertIslandFishing.Post_Data;




namespace DesertIslandFishing.Rods
{
    /// <summary>
    /// Takes rods stored in the FileData (CSV INFO)
    /// </summary>
    class RodData
    {
        /// <summary>
        /// Shared by every method here; it is null until LoadRod runs, and each LoadRod call
        /// replaces it with a fresh array.
        /// </summary>
        internal static RodEntry[] rod_entries;

        /// <summary>
        /// Loads the data into rod_entries, strings i need to load are in COLLUMNS
        /// </summary>
        public static void LoadRod()
        {
            // Eight slots, filled from data row i into slot i - 1, so CSV data rows 1 to 8 land in
            // slots 0 to 7.
            rod_entries = new RodEntry[8];
            // A new reader is made on each load, so nothing read earlier carries over.
            SEngine.FileInOut.CSVFileReader rod_reader = new SEngine.FileInOut.CSVFileReader();
            //Read from the data file
            rod_reader.Read("Rods.csv");
            
            //Get positions of data I need to Read in (Just in case they move these )
            int DepthPos = -1; ;
            // Each column index starts at -1 and is only replaced when a header in row 0 matches,
            // so a header missing from the file leaves its index at -1.
            int Widthpos = -1;
            int EndingWidthpos = -1;
            int Segementspos = -1;
            int SafteyWidthpos = -1;
            int Cost = -1;
            int UpgradeCost = -1;
            int timerpos = -1;
            int StringID = -1;
            int Iconreactpos = -1;
            int DescriptionIDpos = -1;
            int ReqLevelpos = -1;
            int StartDepthpos = -1;


            //Get positions
            for (int column = 0; column < rod_reader.GetColumnCount(); column++)
            {
                // The RodName column is recognised so it is passed over; no RodEntry field takes
                // its value.
                if (rod_reader.GetCell(0, column) == "RodName")
                {
                   // do nothnig
                }
                else if (rod_reader.GetCell(0, column) == "Depth")
                {
                    // Matching on header text rather than fixed positions lets columns be
                    // reordered in the CSV without changing this code; the match is exact and
                    // case-sensitive.
                    DepthPos = column;
                }
                else if (rod_reader.GetCell(0, column) == "Width")
                {
                    Widthpos = column;
                }
                else if (rod_reader.GetCell(0, column) == "EndingWidth")
                {
                    EndingWidthpos = column;
                }
                else if (rod_reader.GetCell(0, column) == "Segements")
                {
                    Segementspos = column;
                }
                else if (rod_reader.GetCell(0, column) == "SafteyWidth")
                {
                    SafteyWidthpos = column;
                }
                else if (rod_reader.GetCell(0, column) == "Cost")
                {
                    Cost = column;
                }
                else if (rod_reader.GetCell(0, column) == "UpgradeCost")
                {
                    UpgradeCost = column;
                }
                else if (rod_reader.GetCell(0, column) == "Timer")
                {
                    timerpos = column;
                }
                else if (rod_reader.GetCell(0, column) == "StringID")
                {
                    StringID = column;
                }
                else if (rod_reader.GetCell(0, column) == "Iconrect")
                {
                    Iconreactpos = column;
                }
                else if (rod_reader.GetCell(0, column) == "DescriptionID")
                {
                    DescriptionIDpos = column;
                }
                else if (rod_reader.GetCell(0, column) == "ReqLevel")
                {
                    ReqLevelpos = column;
                }
                else if (rod_reader.GetCell(0, column) == "StartDepth")
                {
                    StartDepthpos = column;
                }
            }


            #region Load rod rows
            // Starts at row 1 because row 0 holds the headers used above.
            for (int i = 1; i < rod_reader.GetRowCount(); i++)
            {
                // Convert.ToInt32 throws FormatException if the cell is not a whole number, which
                // stops the load part way through the rows.
                int DecriptionString = System.Convert.ToInt32(rod_reader.GetCell(i, DescriptionIDpos));


                // StartDepth, ReqLevel and the description ID are turned into ints here; every
                // other cell goes to RodEntry as its raw string.
                int StartDepth = System.Convert.ToInt32(rod_reader.GetCell(i, StartDepthpos));
                int ReqLevel = System.Convert.ToInt32(rod_reader.GetCell(i, ReqLevelpos));

                // The argument order must match the RodEntry constructor's parameter order, since
                // most arguments are plain strings and a swap would still compile.
                rod_entries[i - 1] = new RodEntry(rod_reader.GetCell(i, DepthPos),
                                                  rod_reader.GetCell(i, Widthpos),
                                                  rod_reader.GetCell(i, EndingWidthpos),
                                                  rod_reader.GetCell(i, Segementspos),
                                                  rod_reader.GetCell(i, SafteyWidthpos),
                                                  rod_reader.GetCell(i, Cost),
                                                  rod_reader.GetCell(i, UpgradeCost),
                                                  rod_reader.GetCell(i, timerpos),
                                                  rod_reader.GetCell(i, StringID),
                                                  rod_reader.GetCell(i, Iconreactpos),
                                                  DecriptionString, ReqLevel, StartDepth);
            }
            #endregion
        }


        /// <summary>
        /// Gets the hero's level for the island mapped from heroname, then keeps the largest
        /// GetMaxDepthForThisRod among rods whose ReqLevel is at or below that level. Example:
        /// level 3 with rods needing levels 1, 3 and 5 at depths 10, 20 and 30 returns 20. If no
        /// rod qualifies, the result stays 0.
        /// </summary>
        internal static int GetMaxRodDepthForLevel(Player player, Hero_Or_FriendName heroname, bool QuickGet)
        {
            int levelofherotocheckagainst = player.herocontainer.GetHeroLevel(HeroData.getHeroNameToIslandName(heroname), QuickGet);

            //Get the players level's max ROD depth
            int MaxRodDepth = 0;

            for (int index = 0; index < rod_entries.Length; index++)
            {
                // A rod counts once the hero's level reaches its ReqLevel; the scan does not
                // assume rods are sorted by level or depth.
                if (levelofherotocheckagainst >= rod_entries[index].ReqLevel)
                {
                    if (MaxRodDepth < rod_entries[index].GetMaxDepthForThisRod())
                    {
                        MaxRodDepth = rod_entries[index].GetMaxDepthForThisRod();
                    }
                }
            }
            //Get max rod depth
            return MaxRodDepth;

        }

        /// <summary>
        /// The rod type's numeric value is used directly as the index into rod_entries, so it must
        /// fall within the loaded slots. RodEntry.GetCost works out the price from the rod's unlock
        /// state and level and sets IsAtMax through the out parameter.
        /// </summary>
        internal static int GetCostForNextUpgrade(PlayerDir.HeroData.RodStatus rodstatus, out bool IsAtMax)
        {
            //Get cost of next state of rod adn return it

            return rod_entries[(int)rodstatus.thisroddtype].GetCost(rodstatus.GetIsUnlocked(-1),
                  rodstatus.GetLevel(true), out IsAtMax);
        }
    }

}
