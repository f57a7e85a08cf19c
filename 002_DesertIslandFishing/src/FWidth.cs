/*
 * Picks a random width for a fish's catch zone from bounds set by depth, then scales it down by a
 * multiplier that also depends on depth. SetAutoBarWidth chooses the bounds, draws once from
 * SeedRnd and always finishes by multiplying with GetBaseM, which other code can also call
 * directly. Both methods use FlagSettings.UseAlsaraBalancing to choose between two sets of tables,
 * and the island only matters when that flag is off.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Spring.Comms;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing
{
    class FWidth
    {
        /// <summary>
        /// Returns the width multiplier for a depth: deeper fish get smaller values, so narrower
        /// zones. A MinDepth of 0 or below keeps 1 under either flag setting.
        /// </summary>
        internal static float GetBaseM(int MinDepth)
        {
            float baseM = 1f;
            if (FlagSettings.UseAlsaraBalancing)
            {
                // The 10 and 20 bands both give 0.8. Neither table has a case for depths above
                // 1000, so those depths take the deepest multiplier: 0.01 here, or 0.1 without the
                // flag.
                if (MinDepth > 0)
                {
                    if (MinDepth <= 10)
                    {
                        baseM = 0.8f;
                    }
                    else if (MinDepth <= 20)
                    {
                        baseM = 0.8f;
                    }
                    else if (MinDepth <= 35)
                    {
                        baseM = 0.2f;
                    }
                    else if (MinDepth <= 50)
                    {
                        baseM = 0.063f;
                    }
                    else if (MinDepth <= 65)
                    {
                        baseM = 0.038f;
                    }
                    else if (MinDepth <= 75)
                    {
                        baseM = 0.028f;
                    }
                    else if (MinDepth <= 85)
                    {
                        baseM = 0.018f;
                    }
                    else if (MinDepth <= 95)
                    {
                        baseM = 0.014f;
                    }
                    else
                    {
                        baseM = 0.01f;
                    }
                }
            }
            else
            {
                // Without Alsara balancing, depths of 20 or less keep the multiplier at 1.
                if (MinDepth > 0)
                {
                    if (MinDepth > 20)
                    {
                        if (MinDepth <= 35)
                        {
                            // Depth 30 gives 0.933333 here, so a width of 30 becomes about 28.
                            baseM = .933333f;
                        }
                        else if (MinDepth <= 50)
                        {
                            baseM = 0.8f;
                        }
                        else if (MinDepth <= 65)
                        {
                            baseM = 0.4f;
                        }
                        else if (MinDepth <= 75)
                        {
                            baseM = 0.3f;
                        }
                        else if (MinDepth <= 85)
                        {
                            baseM = 0.2f;
                        }
                        else if (MinDepth <= 95)
                        {
                            baseM = 0.15f;
                        }
                        else
                        {
                            baseM = 0.1f;
                        }
                    }
                }
            }
            return baseM;
        }

        /// <summary>
        /// Next excludes its upper bound, so integer draws stop one below the max. Fractional
        /// widths come only from the Coral Island branch and from the final multiplier.
        /// </summary>
        public float SetAutoBarWidth(int _THisFishIndex, Random SeedRnd, IslandName Island, int MinDepth)
        {
            float Width;
            int AddToMinWidthBased = 50;
            // With Alsara balancing only the lower bound moves with depth. The upper bound stays
            // 180.
            int AddToMaxWidthBased = 180;
            if (FlagSettings.UseAlsaraBalancing)
            {
                // The first three bands test with < and the rest with <=, so depths 50 and 65 both
                // fall in the 90 band.
                if (MinDepth < 20)
                {
                    AddToMinWidthBased = 120;
                }
                else if (MinDepth < 35)
                {
                    AddToMinWidthBased = 110;
                }
                else if (MinDepth < 50)
                {
                    AddToMinWidthBased = 100;
                }
                else if (MinDepth <= 65)
                {
                    AddToMinWidthBased = 90;
                }
                else if (MinDepth <= 75)
                {
                    AddToMinWidthBased = 80;
                }
                else if (MinDepth <= 85)
                {
                    AddToMinWidthBased = 50;
                }
                else if (MinDepth <= 95)
                {
                    AddToMinWidthBased = 40;
                }
                else
                {
                    AddToMinWidthBased = 30;
                }


                // Depth 30 draws 110 to 179 here, and GetBaseM's 0.2 brings that to 22 to 35.8.
                Width = SeedRnd.Next(AddToMinWidthBased, AddToMaxWidthBased);
            }
            else
            {
                AddToMinWidthBased = 10;
                AddToMaxWidthBased = 40;

                // Every band below sets the lower bound. The first band keeps the default upper
                // bound of 40.
                if (MinDepth < 20)
                {
                    AddToMinWidthBased = 20;
                }
                else if (MinDepth < 35)
                {
                    AddToMinWidthBased = 17;
                    AddToMaxWidthBased = 40;
                }
                else if (MinDepth < 50)
                {
                    AddToMinWidthBased = 16;
                    AddToMaxWidthBased = 35;

                }
                else if (MinDepth <= 65)
                {
                    AddToMinWidthBased = 15;
                    AddToMaxWidthBased = 35;
                }
                else if (MinDepth <= 75)
                {
                    AddToMinWidthBased = 10;
                    AddToMaxWidthBased = 25;
                }
                else if (MinDepth <= 85)
                {
                    AddToMinWidthBased = 9;
                    AddToMaxWidthBased = 25;
                }
                else if (MinDepth <= 95)
                {
                    AddToMinWidthBased = 8;
                    AddToMaxWidthBased = 20;
                }
                else
                {
                    AddToMinWidthBased = 7;
                    AddToMaxWidthBased = 15;
                }

                // Coral Island only changes depths up to 50, and only when the flag is off. Deeper
                // Coral Island fish use the general bands above.
                if (Island == IslandName.CoralIsland&&MinDepth <= 50)
                {
                    if (MinDepth < 20)
                    {
                        AddToMinWidthBased = 15;
                        AddToMaxWidthBased = 40;
                    }
                    else if (MinDepth < 35)
                    {
                        AddToMinWidthBased = 10;
                        AddToMaxWidthBased = 30;
                    }
                    else
                    {
                        AddToMinWidthBased = 7;
                        AddToMaxWidthBased = 40;
                    }

                    // Drawing a hundred times the bounds and scaling by 0.01 gives widths in steps
                    // of 0.01. Depth 30 draws 1000 to 2999, so 10.00 to 29.99 before GetBaseM.
                    Width = SeedRnd.Next(AddToMinWidthBased * 100, AddToMaxWidthBased * 100);
                    Width *= 0.01f;
                }
                else
                {
                    Width = SeedRnd.Next(AddToMinWidthBased, AddToMaxWidthBased);
                }

            }

            // Applied after every branch, so the Coral Island widths are also reduced by depth.
            // Depth 40 without Alsara balancing multiplies by 0.8.
            Width *= GetBaseM(MinDepth);



            return Width;
        }
    }
}
