/*
 * Holds fixed per-island lookup data for drawing and game rules: a display order for islands,
 * sprite-sheet rectangles and origins for island bases and wave animations, icon rectangles,
 * localized names, the hero that unlocks each island, and the decoration list for each island.
 * Every member is static and most are pure switches on IslandName. The display-order table in Disp
 * is the only stored state: InitializeIslandArray must be called before
 * GetThisIslandToDosplayOrder or GetArrayIndexToIsland, both of which read it.
 * IsThisIslandUnlocked goes through GetIslandNameToHero, so an island's unlock state follows
 * whichever hero that switch assigns to it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XnaMatrix = Microsoft.Xna.Framework.Matrix;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.WorldRenderer.Island
{
    /// <summary>
    /// A static lookup class; no instance state is used.
    /// </summary>
    class IslandData
    {
        /// <summary>
        /// Maps display position to IslandName value: the entry at position c is the island shown
        /// c-th. It stays null until InitializeIslandArray runs.
        /// </summary>
        private static int[] Disp = null;

        /// <summary>
        /// Returns the EnvironmentOne_Customization texture for any island value passed in.
        /// </summary>
        internal static Texture2D GetCurrentIslandCollisionTextuer(IslandName islandname)
        {
            return AssetContainer.EnvironmentOne_Customization;
        }

        /// <summary>
        /// Builds Disp only on the first call, so calling it again does nothing and the order stays
        /// fixed. Positions 1 and 2 hold island values 2 and 1, positions 3 and 4 hold values 4 and
        /// 3, and every other position holds its own value.
        /// </summary>
        internal static void InitializeIslandArray()
        {
            if (Disp == null)
            {
                Disp = new int[9];
                Disp[0] = 0;
                Disp[1] = 2;
                Disp[2] = 1;
                Disp[3] = 4;
                Disp[4] = 3;
                Disp[5] = 5;
                Disp[6] = 6;
                Disp[7] = 7;
                Disp[8] = 8;
            }
        }


        /// <summary>
        /// Inverse of GetArrayIndexToIsland: a linear search for the position holding this island's
        /// value. Example: island value 4 is found at position 3, so 3 is returned.
        /// </summary>
        internal static int GetThisIslandToDosplayOrder(IslandName island)
        {
            int i = (int)island;
            for (int c = 0; c < Disp.Length; c++)
            {
                if (Disp[c] == i)
                {
                    return c;
                }
            }
            // An island not in Disp returns 0, the same as the island in the first position, so a
            // caller cannot tell the two apart from the result.
            return 0;
        }

        /// <summary>
        /// Forward lookup by position; ArrayIndex must be 0 to 8 or the array access throws.
        /// Example: position 1 gives island value 2.
        /// </summary>
        internal static IslandName GetArrayIndexToIsland(int ArrayIndex)
        {
            return (IslandName)Disp[ArrayIndex];
        }

        /// <summary>
        /// Gets the actual data for the rectangle I need to draw, how to draw it
        /// </summary>
        /// <returns></returns>
        internal static Rectangle GetIslandIconForHelpPageDrawData(IslandName islandname)
        { 
            // Islands with no case below, such as TreasureIsland and WinnersIsland, get this 100
            // by 100 rectangle at the sheet origin.
            Rectangle drawrect = new Rectangle(0, 0, 100, 100);

            switch (islandname)
            {
                case IslandName.BasicStartingIsland:
                    //                           Xpos    Ypos    width   height
                    drawrect = new Rectangle(1863, 1863, 185, 185);
                    break;
                case IslandName.CoralIsland:
                    //                           Xpos    Ypos    width   height
                    drawrect = new Rectangle(1677, 1863, 185, 185);
                    break;
                case IslandName.AntarticaIsland:
                    //                           Xpos    Ypos    width   height
                    drawrect = new Rectangle(1491, 1863, 185, 185);
                    break;
                case IslandName.KiribatiIsland:
                    //                           Xpos    Ypos    width   height
                    drawrect = new Rectangle(1305, 1863, 185, 185);
                    break;
                case IslandName.SwampIsland:
                    //                           Xpos    Ypos    width   height
                    drawrect = new Rectangle(1119, 1863, 185, 185);
                    break;
                case IslandName.EricsIsland:
                    //                           Xpos    Ypos    width   height
                    drawrect = new Rectangle(1863, 1677, 185, 185);
                    break;
                case IslandName.VikingIsland:
                    //                           Xpos    Ypos    width   height
                    drawrect = new Rectangle(1677, 1677, 185, 185);
                    break;
            }

            return drawrect;
        }

        /// <summary>
        /// Gets the actual data for the rectangle I need to draw, Stuff about how and where to draw it and the frame count
        /// </summary>
        /// <returns></returns>
        internal static Rectangle GetStartingIslandDrawData(IslandName islandname, ref float YDrawOrigin, ref  float XDrawOrigin, ref float FrameRateMin, ref float FrameRateMax, ref  int Frames, 
            IslandANimationType animationtype, ref Rectangle IslandBaseRectangle, ref  float IslandBaseYDrawOrigin,
            ref float IslandBaseXDrawOrigin, ref Texture2D DrawWithThis)
        {
            // Results come back through ref parameters plus the returned rectangle. A ref
            // parameter that a branch does not assign keeps the value the caller passed in.
            Rectangle drawrect = new Rectangle(0, 0, 100, 100);
            // Defaults for the island base and texture are set before the switch, so an island
            // with no case still gets a base rectangle and EnvironmentOne.
            IslandBaseRectangle = new Rectangle(603, 951, 120, 45);
            DrawWithThis = AssetContainer.EnvironmentOne;

            // Each case sets the island base rectangle and its draw origin, then the wave
            // rectangle, origin, frame-rate range and frame count for the requested animation
            // type.
            switch (islandname)
            {
                case IslandName.BasicStartingIsland:
                    // Width / 2 is integer division before it is stored in a float, so odd widths
                    // round down; for the 120 by 45 base this gives an origin of x 60, y 48.
                    IslandBaseXDrawOrigin = (IslandBaseRectangle.Width / 2);
                    IslandBaseYDrawOrigin = (IslandBaseRectangle.Height + 3);
                    // The origin sits at the bottom centre of the wave frame: for 125 by 12 that
                    // is x 62, y 12.
                    if (animationtype == IslandANimationType.IslandWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(0, 0, 125, 12);
                        YDrawOrigin = (drawrect.Height );
                        XDrawOrigin = (drawrect.Width / 2);
                        // FrameRateMin and FrameRateMax form a range rather than one value; the
                        // BigWave branch below sets both to 0.09.
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 7;
                    }
                    else if (animationtype == IslandANimationType.BigWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(228, 929, 71, 21 );
                        YDrawOrigin = (drawrect.Height - 3);
                        // This BigWave origin is near the right edge of the frame rather than the
                        // centre: 71 - 2 gives x 69, and 21 - 3 gives y 18.
                        XDrawOrigin = (drawrect.Width - 2 );
                        FrameRateMin = (0.09f);
                        FrameRateMax = (0.09f);
                        Frames = 11;
                    }
                    break;

                case IslandName.AntarticaIsland:
                    // Replaces the default base rectangle; the wave values for both animation
                    // types are the same as those of BasicStartingIsland.
                    IslandBaseRectangle = new Rectangle(724, 952, 120, 73);
                    IslandBaseXDrawOrigin = (IslandBaseRectangle.Width / 2);
                    // Subtracting from the height moves the origin above the base's bottom edge:
                    // 73 - 13 gives y 60.
                    IslandBaseYDrawOrigin = (IslandBaseRectangle.Height - 13 );
                    if (animationtype == IslandANimationType.IslandWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(0, 0, 125, 12);
                        YDrawOrigin = (drawrect.Height);
                        XDrawOrigin = (drawrect.Width / 2);
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 7;
                    }
                    else if (animationtype == IslandANimationType.BigWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(228, 929, 71, 21);
                        YDrawOrigin = (drawrect.Height - 3);
                        XDrawOrigin = (drawrect.Width - 2);
                        FrameRateMin = (0.09f);
                        FrameRateMax = (0.09f);
                        Frames = 11;
                    }
                    break;

                case IslandName.CoralIsland:
                    IslandBaseRectangle = new Rectangle(764, 539, 256, 91);
                    IslandBaseYDrawOrigin = (IslandBaseRectangle.Height - 39);
                    // Worked values for this 256 by 91 base: x is 128 - 22 = 106 and y is 91 - 39
                    // = 52.
                    IslandBaseXDrawOrigin = ((IslandBaseRectangle.Width/ 2)-22);
                    if (animationtype == IslandANimationType.IslandWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(465, 13, 74, 13);
                        YDrawOrigin = (drawrect.Height - 8);
                        // For the 74-pixel frame, x is 37 - 2 = 35, and y is 13 - 8 = 5.
                        XDrawOrigin = (drawrect.Width / 2) - 2;;
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 7;
                    }
                    else if (animationtype == IslandANimationType.BigWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(465, 13, 74, 13);
                        YDrawOrigin = (drawrect.Height );
                        XDrawOrigin = (drawrect.Width / 2);
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 7;
                    }
                    break;

                case IslandName.SwampIsland:
                    IslandBaseRectangle = new Rectangle(597, 766, 134, 47);
                    IslandBaseYDrawOrigin = (IslandBaseRectangle.Height + 1);
                    // Worked values for this 134 by 47 base: x is 67 + 3 = 70 and y is 47 + 1 =
                    // 48.
                    IslandBaseXDrawOrigin = ((IslandBaseRectangle.Width/ 2) + 3);
                    if (animationtype == IslandANimationType.IslandWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(0, 27, 125, 12);
                        YDrawOrigin = (drawrect.Height);
                        XDrawOrigin = (drawrect.Width / 2);
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 7;
                    }
                    else if (animationtype == IslandANimationType.BigWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(0, 27, 125, 12);
                        YDrawOrigin = (drawrect.Height);
                        XDrawOrigin = (drawrect.Width / 2);
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 7;
                    }
                    break;

                case IslandName.KiribatiIsland:
                    // Worked values for this 196 by 66 base: x is 98 + 14 = 112 and y is 66 - 17 =
                    // 49.
                    IslandBaseRectangle = new Rectangle(129, 1982, 196, 66);
                    IslandBaseYDrawOrigin = (IslandBaseRectangle.Height - 17);
                    IslandBaseXDrawOrigin = ((IslandBaseRectangle.Width/ 2) + 14);
                    if (animationtype == IslandANimationType.IslandWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(0, 1306, 132, 18);
                        YDrawOrigin = (drawrect.Height - 1);
                        // For the 132-pixel frame, x is 66 - 22 = 44; this wave has 6 frames,
                        // while the BigWave below has 9.
                        XDrawOrigin = (drawrect.Width / 2) - 22;
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 6;
                    }
                    else if (animationtype == IslandANimationType.BigWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(0, 1325, 68, 19);
                        YDrawOrigin = (drawrect.Height );
                        XDrawOrigin = (drawrect.Width / 2);
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 9;
                    }
                    break;

                case IslandName.VikingIsland:
                    // Worked values for this 191 by 169 base: x is 95 - 25 = 70, because 191 / 2
                    // rounds down to 95, and y is 169 - 31 = 138.
                    IslandBaseRectangle = new Rectangle(1156, 272, 191, 169);
                    IslandBaseYDrawOrigin = (IslandBaseRectangle.Height - 31);
                    IslandBaseXDrawOrigin = ((IslandBaseRectangle.Width / 2) - 25);
                    // Only IslandWave assigns values here. For BigWave the method returns the 100
                    // by 100 default, and the wave origin, frame-rate and frame-count parameters
                    // keep whatever the caller passed in.
                    if (animationtype == IslandANimationType.IslandWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(0, 1286, 68, 11);
                        YDrawOrigin = (drawrect.Height - 8 );
                        // For the 68-pixel frame, x is 34 + 15 = 49, and y is 11 - 8 = 3.
                        XDrawOrigin = ((drawrect.Width / 2)+15);
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 7;
                    }
                    else if (animationtype == IslandANimationType.BigWave)
                    {
                    }
                    break;

                case IslandName.TreasureIsland:
                    // Worked values for this 276 by 282 base: x is 138 - 90 = 48 and y is 282 - 80
                    // = 202.
                    IslandBaseRectangle = new Rectangle(412, 1608, 276, 282);
                    IslandBaseYDrawOrigin = (IslandBaseRectangle.Height - 80);
                    IslandBaseXDrawOrigin = ((IslandBaseRectangle.Width / 2) - 90);
                    // As on VikingIsland, only IslandWave sets wave data; this wave uses a 0.2 to
                    // 0.3 frame-rate range and 6 frames.
                    if (animationtype == IslandANimationType.IslandWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(55, 1259, 153, 18);
                        YDrawOrigin = (drawrect.Height);
                        XDrawOrigin = ((drawrect.Width / 2) - 28);
                        FrameRateMin = (0.2f);
                        FrameRateMax = (0.3f);
                        Frames = 6;
                    }
                    else if (animationtype == IslandANimationType.BigWave)
                    {
                    }
                    break;

                case IslandName.EricsIsland:
                    DrawWithThis = AssetContainer.EnvironmentOne;
                    // The wave values match those of BasicStartingIsland; only the base rectangle
                    // and its origin differ: x is 70 - 11 = 59 and y is 130 + 3 = 133.
                    IslandBaseRectangle = new Rectangle(387, 606, 141, 130);
                    IslandBaseXDrawOrigin = ((IslandBaseRectangle.Width / 2) - 11 );
                    IslandBaseYDrawOrigin = (IslandBaseRectangle.Height + 3 );
                    if (animationtype == IslandANimationType.IslandWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(0, 0, 125, 12);
                        YDrawOrigin = (drawrect.Height );
                        XDrawOrigin = (drawrect.Width / 2);
                        FrameRateMin = (0.15f);
                        FrameRateMax = (0.25f);
                        Frames = 7;
                    }
                    else if (animationtype == IslandANimationType.BigWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(228, 929, 71, 21 );
                        YDrawOrigin = (drawrect.Height - 3 );
                        XDrawOrigin = (drawrect.Width - 2 );
                        FrameRateMin = (0.09f);
                        FrameRateMax = (0.09f);

                        Frames = 11;
                    }
                    break;

                case IslandName.WinnersIsland:
                    DrawWithThis = AssetContainer.EnvironmentOne;
                    // Worked values for this 350 by 271 base: x is 175 and y is 271 - 20 = 251.
                    IslandBaseRectangle = new Rectangle(1025, 0, 350, 271);
                    IslandBaseXDrawOrigin = ((IslandBaseRectangle.Width/ 2 ) );
                    IslandBaseYDrawOrigin = (IslandBaseRectangle.Height - 20);
                    // Only IslandWave is set here: a 356 by 13 frame with x 178 + 2 = 180, y 11,
                    // and 3 frames.
                    if (animationtype == IslandANimationType.IslandWave)
                    {
                        //                                           Xpos    Ypos    width   height
                        drawrect = new Rectangle(0, 1025, 356, 13 );
                        YDrawOrigin = (drawrect.Height - 2 );
                        XDrawOrigin = ((drawrect.Width / 2) + 2);
                        FrameRateMin = (0.2f);
                        FrameRateMax = (0.25f);
                        Frames = 3;
                    }
                    else if (animationtype == IslandANimationType.BigWave)
                    {
                    }
                    break;

            }

            return drawrect;
        }

        /// <summary>
        /// Returns each island's name from the localization tables by text ID, so the displayed
        /// name follows the current language.
        /// </summary>
        internal static string GetIslandNameToString(IslandName islandname)
        {
            switch (islandname)
            {
                case IslandName.BasicStartingIsland:
                    return SEngine.Localization.Localization.GetText(709);
                case IslandName.AntarticaIsland:
                    return SEngine.Localization.Localization.GetText(710);
                case IslandName.CoralIsland:
                    return SEngine.Localization.Localization.GetText(711);
                case IslandName.SwampIsland:
                    return SEngine.Localization.Localization.GetText(712);
                case IslandName.KiribatiIsland:
                    return SEngine.Localization.Localization.GetText(713);
                case IslandName.VikingIsland:
                    return SEngine.Localization.Localization.GetText(1481);
                case IslandName.TreasureIsland:
                    return SEngine.Localization.Localization.GetText(1579);
                case IslandName.EricsIsland:
                    return SEngine.Localization.Localization.GetText(1863);
                case IslandName.WinnersIsland:
                    return SEngine.Localization.Localization.GetText(2042);
                default:
                    // An island value with no case gets a four-space string instead of a localized
                    // name.
                    return "    ";
            }
        }

        /// <summary>
        /// An island counts as unlocked exactly when the hero that GetIslandNameToHero pairs with
        /// it is unlocked in the player's hero container.
        /// </summary>
        internal static bool IsThisIslandUnlocked(IslandName island, Player player)
        {
            Hero_Or_FriendName herotocheckagainst = GetIslandNameToHero(island);

            if (player.herocontainer.IsThisHeroUnlocked(herotocheckagainst, player))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs each island with one hero; IsThisIslandUnlocked uses this pairing to decide unlock
        /// state.
        /// </summary>
        internal static Hero_Or_FriendName GetIslandNameToHero(IslandName island)
        {
            switch (island)
            {
                case IslandName.BasicStartingIsland:
                    return Hero_Or_FriendName.AlexSelkirk;
                case IslandName.AntarticaIsland:
                    return Hero_Or_FriendName.ArcticGuy;
                case IslandName.CoralIsland:
                    return Hero_Or_FriendName.CoralPerson;
                case IslandName.SwampIsland:
                    return Hero_Or_FriendName.Wizard;
                case IslandName.KiribatiIsland:
                    return Hero_Or_FriendName.Teata;
                case IslandName.VikingIsland:
                    return Hero_Or_FriendName.VikingPerson;
                case IslandName.TreasureIsland:
                    return Hero_Or_FriendName.TreasureHunter;
                case IslandName.EricsIsland:
                    return Hero_Or_FriendName.Eric;
                case IslandName.WinnersIsland:
                    return Hero_Or_FriendName.WinnerGuy;
                default:
                    // Unlisted values fall back to the same hero as BasicStartingIsland, so their
                    // unlock state follows that hero.
                    return Hero_Or_FriendName.AlexSelkirk;
            }
        }

        /// <summary>
        /// Builds a new list on each call, so callers can change it without affecting later calls.
        /// Items appear in the order they are added, and an island value with no case returns an
        /// empty list.
        /// </summary>
        internal static List<DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName> getdeorations(IslandName island, Player player)
        {
            List <DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName> returnlist = new List<DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName>();
            switch (island)
            {
                case IslandName.BasicStartingIsland:
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.PalmTree);
                    // The pet decoration is added only if the selected hero has a pet or the
                    // UnlockAllPets game flag is set; the palm tree is added in every case.
                    if (player.herocontainer.SelectedHeroHasPet() || GameFlags.UnlockAllPets)
                    {
                        returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.Monkey);
                    }
                    break;
                case IslandName.AntarticaIsland:
                    // Antarctica's decorations are all added unconditionally, with the back
                    // iceberg before the four numbered ones.
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.IceburgBack);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.Iceburg1);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.Iceburg2);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.Iceburg3);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.Iceburg4);
                    break;
                case IslandName.CoralIsland:
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.CoralsFront);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.BlueMoutains);
                    // Same pet rule as the starting island: the hermit crab depends on the
                    // selected hero's pet or the UnlockAllPets flag.
                    if (player.herocontainer.SelectedHeroHasPet() || GameFlags.UnlockAllPets)
                    {
                        returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.HermitCrab);
                    }

                    break;
                case IslandName.SwampIsland:
                    // No decoration on this island depends on the player's state; the player
                    // argument only matters for the islands with a pet check.
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.SmallBoat);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.SwampTreeColourDark);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.SwampBack);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.SwampForest);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.SwampTreeColour);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.SwampForestWaterRipples);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.SwampHangingOvergrowth);
                    break;
                case IslandName.KiribatiIsland:
                    // Kiribati adds its far roof pieces first, then the house and wave pieces,
                    // then the trees and front poles.
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiStars);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFarRoofTriangle);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFarFarRoofLong);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFarFarRoofNormal);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFarRoofShort);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFarRoofLong);
                                   
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiBackHouseWave);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiBackPole);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiMainHouseWave);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFrontHouseRoof);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFrontHouseWave);
                                   
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFrontTree);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiMidTree);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiBackTree);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFrontPole1);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.KiribatiFrontPole2);

                    break;
                case IslandName.VikingIsland:
                    // Far rocks come first, then front rocks and waves, then the cave, props and
                    // ropes.
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandFarRockSmall);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandFarRockBig);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandFrontRockLeft);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandFrontRockRight);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandFrontRockRightWave);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandMainWaveMid);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandMainWaveRight);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandCave);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandBucketInWater);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandWindMill);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandDrapedCloth);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandLeftStickRope2);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandLeftStickRope1);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandRightStickRope1);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandRightStickRope2);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.VikingIslandRightStickRope3);
                    break;
                case IslandName.TreasureIsland:
                    // Treasure Island's decorations are all added unconditionally, from the
                    // faraway island through to the pirate flag.
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.TreasureIslandFarawayIsland);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.TreasureIslandGiantCliff);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.TreasureIslandGiantCliffWaterRipples);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.TreasureIslandShipWaterRipples);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.TreasureIslandRippedSail);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.TreasureIslandBrokenWood);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.TreasureIslandBrokenWoodWaterRipples);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.TreasureIslandPirateFlag);
                
                    break;
                case IslandName.EricsIsland:
                    // The stars and moon come before the mountains and boats in this list.
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.EricsIslandStars);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.EricsIslandMoon);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.EricsIslandBackMountainsLeft);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.EricsIslandBackMountainsRight);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.EricsIslandSmallBoat);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.EricsIslandSmallCoupleBoats);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.EricsIslandFrontBoat);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.EricsIslandFrontBoatRipples);
                    break;
                case IslandName.WinnersIsland:
                    // Winners Island has only two decorations, the horizon followed by the sun.
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.WinnersIslandHorizon);
                    returnlist.Add(DesertIslandFishing.WorldRenderer.Island.Decorations.DecorationName.WinnersIslandSun);
                    break;
            }

            return returnlist;
        }
    }
}
