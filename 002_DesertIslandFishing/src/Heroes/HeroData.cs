/*
 * Holds hard-coded sprite tables for the fishing scenes: source rectangles (x, y, width, height)
 * on character and rod pictures, draw origins, frame counts and timing, plus a few per-hero
 * limits. GetHeroRectangle and GetHeroRod give the first rectangle and the frame settings of an
 * animation through out parameters. The SetPreciseRectangle methods take a rod frame number and
 * overwrite DrawRect and DrawOrigin on a PixelCharacter.Character in place, so the hero pose
 * follows the rod. Every lookup switches on Hero_Or_FriendName and keeps a fallback for heroes
 * without a case. The only state shared between calls is the Character object those methods
 * change.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.WorldRenderer;
using PixelCharacter;
using SEngine;

namespace DesertIslandFishing.Heroes
{
    /// <summary>
    /// It has only static methods and no fields, so each call builds its result from literals and
    /// no call depends on an earlier one.
    /// </summary>
    internal class HeroData
    {

        #region Static

        /// <summary>
        /// A tiny portion of the picture, that portion, is used as the character drawing. These picture rectangle portions
        /// are here.
        /// </summary>
        /// <param name="hero"></param>
        /// <param name="animationtype"></param>
        /// <param name="CharacterStartsAnimatingAtThisRodFrame"></param>
        /// <param name="maxframes"></param>
        /// <returns></returns>
        internal static Rectangle GetHeroRectangle(Hero_Or_FriendName hero, AnimationType animationtype,
            out int CharacterStartsAnimatingAtThisRodFrame, out int maxframes,out float XDrawOriginModifier)
        {
            // Every out parameter is given a value before any branch, as C# requires.
            // XDrawOriginModifier is set only in the hero switch below, so it does not change with
            // the animation type: CoralPerson gets 4, Eric gets 1 and every other hero 0.
            XDrawOriginModifier = 0;//Certain colors require slightly shifting everything to get them into the correct position.

            //Starting frame
            Rectangle heroRectangle = new Rectangle(700, 0, 20, 19);

            //Alex Selkirk
            switch (hero)
            {
                // Guy, AlexSelkirk and any hero value without a case keep the default 700,0,20,19.
                // WinnerGuy sets the same rectangle explicitly. The SetPreciseRectangle methods
                // return AlexSelkirk and WinnerGuy to this same rectangle at the end of their
                // sequences.
                case Hero_Or_FriendName.Guy: break;
                case Hero_Or_FriendName.ArcticGuy:
                    heroRectangle = new Rectangle(735, 76, 17, 18);
                    break;
                case Hero_Or_FriendName.Wizard:
                    heroRectangle = new Rectangle(680, 20, 20, 19);
                    break;
                case Hero_Or_FriendName.Teata:
                    heroRectangle = new Rectangle(700, 154, 20, 21);
                    break;
                case Hero_Or_FriendName.WinnerGuy:
                    heroRectangle = new Rectangle(700, 0, 20, 19);
                    break;
                case Hero_Or_FriendName.AlexSelkirk: break;
                // CoralPerson is 21 pixels tall where the default is 19, and it is the only hero
                // given an offset of 4.
                case Hero_Or_FriendName.CoralPerson:
                    heroRectangle = new Rectangle(653, 198, 21, 21);
                    XDrawOriginModifier = 4;//Height is different, so offset it.
                    break;
                case Hero_Or_FriendName.VikingPerson:
                    heroRectangle = new Rectangle(738, 243, 16, 17);
                    break;
                case Hero_Or_FriendName.TreasureHunter:
                    heroRectangle = new Rectangle(557, 279, 27, 20);
                    break;
                // Eric's rectangle is 18x16, shorter than the default, and its offset is 1.
                case Hero_Or_FriendName.Eric:
                    heroRectangle = new Rectangle(611, 40, 18, 16);
                    XDrawOriginModifier =1;
                    break;

            }

            // These defaults stay in place for every animation type with no branch below, for
            // example Standing or WaitingForBite. Such types also keep the standing rectangle
            // chosen above, so they report 5 frames starting at rod frame 6.
            maxframes = 5;
            CharacterStartsAnimatingAtThisRodFrame = 6;
            // Each animation branch replaces the rectangle only for the heroes it lists. A hero
            // missing from a branch keeps the standing rectangle from the first switch rather than
            // getting an empty one.
            if (animationtype == AnimationType.Cast)
            {
                //Alex Selkirk
                switch (hero)
                {
                    // Guy breaks out here and in the Catch and Snap branches too, so Guy always
                    // gets the default standing rectangle whatever the animation type.
                    case Hero_Or_FriendName.Guy: break;

                    case Hero_Or_FriendName.AlexSelkirk:
                        heroRectangle = new Rectangle(920, 0, 20, 19);
                        break;
                    case Hero_Or_FriendName.ArcticGuy:
                        heroRectangle = new Rectangle(930, 76, 18, 18);
                        break;
                    case Hero_Or_FriendName.Wizard:
                        heroRectangle = new Rectangle(910, 20, 22, 19);
                        break;
                    case Hero_Or_FriendName.Teata:
                        heroRectangle = new Rectangle(920, 154, 20, 21);
                        break;
                    case Hero_Or_FriendName.CoralPerson:
                        heroRectangle = new Rectangle(910, 198, 22, 21);
                        break;
                    case Hero_Or_FriendName.VikingPerson:
                        heroRectangle = new Rectangle(935, 242, 17, 18);
                        break;
                    case Hero_Or_FriendName.TreasureHunter:
                        heroRectangle = new Rectangle(880, 279, 28, 20);
                        break;
                    case Hero_Or_FriendName.Eric:
                        heroRectangle = new Rectangle(579, 154, 19, 16);
                        break;
                    case Hero_Or_FriendName.WinnerGuy:
                        heroRectangle = new Rectangle(920, 0, 20, 19);
                        break;
                }


                // The Cast values repeat the defaults, so Cast differs from the fallback only in
                // its rectangles.
                maxframes = 5;
                CharacterStartsAnimatingAtThisRodFrame = 6;

            }
            else if (animationtype == AnimationType.Catch)
            {
                // Each Catch rectangle is the first cell of a strip that
                // SetPreciseRectangleFroHeroCaughtFish steps across. For AlexSelkirk that strip is
                // 805, 828, 851 and 874 on row y 0.
                switch (hero)
                {
                    case Hero_Or_FriendName.Guy: break;

                    case Hero_Or_FriendName.AlexSelkirk:
                        heroRectangle = new Rectangle(805, 0, 22, 19);
                        break;
                    case Hero_Or_FriendName.ArcticGuy:
                        heroRectangle = new Rectangle(825, 76, 20, 18);
                        break;
                    case Hero_Or_FriendName.Wizard:
                        heroRectangle = new Rectangle(785, 20, 24, 19);
                        break;
                    case Hero_Or_FriendName.Teata:
                        heroRectangle = new Rectangle(805, 154, 22, 21);
                        break;
                    case Hero_Or_FriendName.CoralPerson:
                        heroRectangle = new Rectangle(790, 198, 23, 21);
                        break;
                    case Hero_Or_FriendName.VikingPerson:
                        heroRectangle = new Rectangle(840, 242, 18, 18);
                        break;
                    case Hero_Or_FriendName.TreasureHunter:
                        heroRectangle = new Rectangle(725, 279, 30, 20);
                        break;
                    case Hero_Or_FriendName.Eric:
                        heroRectangle = new Rectangle(607, 74, 21, 16);
                        break;
                    case Hero_Or_FriendName.WinnerGuy:
                        heroRectangle = new Rectangle(805, 0, 22, 19);
                        break;
                }

                // Catch starts the hero animation one rod frame earlier than Cast, at rod frame 5
                // instead of 6, with the same 5 frames.
                maxframes = 5;
                CharacterStartsAnimatingAtThisRodFrame = 5;
            }
            else if (animationtype == AnimationType.Snap)
            {

                // TreasureHunter has no Snap case, so it keeps its standing rectangle
                // 557,279,27,20 from the first switch. SetPreciseRectangleFroHeroSnap gives it its
                // own row at y 300.
                switch (hero)
                {
                    case Hero_Or_FriendName.Guy: break;

                    case Hero_Or_FriendName.AlexSelkirk:
                        heroRectangle = new Rectangle(605, 95, 27, 19);
                        break;
                    case Hero_Or_FriendName.ArcticGuy:
                        heroRectangle = new Rectangle(635, 115, 25, 18);
                        break;
                    case Hero_Or_FriendName.Wizard:
                        heroRectangle = new Rectangle(590, 134, 28, 19);
                        break;
                    case Hero_Or_FriendName.Teata:
                        heroRectangle = new Rectangle(605, 176, 27, 21);
                        break;
                    case Hero_Or_FriendName.CoralPerson:
                        heroRectangle = new Rectangle(575, 220, 29, 21);
                        break;
                    case Hero_Or_FriendName.VikingPerson:
                        heroRectangle = new Rectangle(650, 261, 24, 17);
                        break;
                    case Hero_Or_FriendName.Eric:
                        heroRectangle = new Rectangle(620, 57, 26, 16);
                        break;
                    case Hero_Or_FriendName.WinnerGuy:
                        heroRectangle = new Rectangle(605, 95, 27, 19);
                        break;
                }

                // Snap reports 15 frames starting at rod frame 1. In
                // SetPreciseRectangleFroHeroSnap, rod frames 0 to 14 pick the 15 strip cells and
                // rod frame 15 is the first that switches back to a standing pose.
                maxframes = 15;
                CharacterStartsAnimatingAtThisRodFrame = 1;

            }

            // Rectangle is a struct, so the caller receives its own copy and can change it without
            // affecting later calls.
            return heroRectangle;
        }

        /// <summary>
        /// Maps each hero to the island value it belongs to. Guy and any value without a case fall
        /// through to the final return, so they share AlexSelkirk's BasicStartingIsland.
        /// </summary>
        internal static WorldRenderer.Island.IslandName getHeroNameToIslandName(Hero_Or_FriendName heroname)
        {
            switch (heroname)
            {
                // Guy only breaks, which leads to the fallback below.
                case Hero_Or_FriendName.Guy: break;
                case Hero_Or_FriendName.AlexSelkirk:
                    return WorldRenderer.Island.IslandName.BasicStartingIsland;
                case Hero_Or_FriendName.ArcticGuy:
                    return WorldRenderer.Island.IslandName.AntarticaIsland;
                case Hero_Or_FriendName.CoralPerson:
                    return WorldRenderer.Island.IslandName.CoralIsland;
                case Hero_Or_FriendName.Eric:
                    return WorldRenderer.Island.IslandName.EricsIsland;
                case Hero_Or_FriendName.Teata:
                    return WorldRenderer.Island.IslandName.KiribatiIsland;
                case Hero_Or_FriendName.TreasureHunter:
                    return WorldRenderer.Island.IslandName.TreasureIsland;
                case Hero_Or_FriendName.VikingPerson:
                    return WorldRenderer.Island.IslandName.VikingIsland;
                case Hero_Or_FriendName.WinnerGuy:
                    return WorldRenderer.Island.IslandName.WinnersIsland;
                case Hero_Or_FriendName.Wizard:
                    return WorldRenderer.Island.IslandName.SwampIsland;
            }

            // Reached only by values that break out of the switch. Every listed hero except Guy
            // returns inside it.
            return WorldRenderer.Island.IslandName.BasicStartingIsland;
        }


        /// <summary>
        /// Heroes in the snap rod sheet, have slightly different positioning. This fixes that.
        /// </summary>
        /// <param name="hero"></param>
        /// <param name="heroObject"></param>
        internal static void SetPreciseRectangleFroHeroSnap(Hero_Or_FriendName hero, PixelCharacter.Character heroObject, int RodFrame)
        {
            // Each hero case picks a cell on its snap strip with x = start + RodFrame * stride.
            // The stride is one pixel more than the cell width, so neighbouring cells are one
            // pixel apart. For AlexSelkirk at RodFrame 3, x = 605 + 3 * 28 = 689, giving
            // 689,95,27,19. Guy and heroes without a case leave heroObject untouched.
            switch (hero)
            {
                // Guy returns without touching heroObject, so whatever DrawRect and DrawOrigin it
                // had stay in place.
                case Hero_Or_FriendName.Guy:
                    break;
                case Hero_Or_FriendName.AlexSelkirk:
                    // Only DrawOrigin.X is set, so DrawOrigin.Y keeps whatever value the Character
                    // already had. RodFrame 0 yields the same 605,95,27,19 that GetHeroRectangle
                    // gives for Snap.
                    heroObject.DrawRect = new Rectangle((605 + (RodFrame * 28)), 95, 27, 19);
                    heroObject.DrawOrigin.X = 17;

                    // Rod frames 15 and above replace the strip cell with the standing rectangle
                    // and an origin of 10, half its 20-pixel width. This check has to come after
                    // the strip assignment because it overwrites it. Without it, rod frame 15
                    // would compute x = 605 + 15 * 28 = 1025.
                    if (RodFrame >= 15)
                    {
                        heroObject.DrawRect = new Rectangle(700, 0, 20, 19);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
                case Hero_Or_FriendName.ArcticGuy:
                    // ArcticGuy steps 26 pixels over 25-wide cells. Its standing origin of 8.5 is
                    // half of the 17-pixel standing width.
                    heroObject.DrawRect = new Rectangle((635 + (RodFrame * 26)), 115, 25, 18);
                    heroObject.DrawOrigin.X = 16.5f;

                    // At rod frame 15 and above ArcticGuy goes back to the 735,76,17,18 rectangle,
                    // the same one GetHeroRectangle gives it for standing.
                    if (RodFrame >= 15)
                    {
                        heroObject.DrawRect = new Rectangle(735, 76, 17, 18);
                        heroObject.DrawOrigin.X = 8.5f;
                    }
                    break;
                case Hero_Or_FriendName.Wizard:
                    // Wizard steps 29 pixels over 28-wide cells. At rod frame 14, the last strip
                    // frame, x = 590 + 14 * 29 = 996.
                    heroObject.DrawRect = new Rectangle((590 + (RodFrame * 29)), 134, 28, 19);
                    heroObject.DrawOrigin.X = 18;

                    if (RodFrame >= 15)
                    {
                        heroObject.DrawRect = new Rectangle(680, 20, 20, 19);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
                case Hero_Or_FriendName.Teata:
                    // Teata uses AlexSelkirk's start, stride and origins, but on row y 176 with
                    // cells 21 pixels tall.
                    heroObject.DrawRect = new Rectangle((605 + (RodFrame * 28)), 176, 27, 21);
                    heroObject.DrawOrigin.X = 18;

                    if (RodFrame >= 15)
                    {
                        heroObject.DrawRect = new Rectangle(700, 154, 20, 21);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
                case Hero_Or_FriendName.CoralPerson:
                    // CoralPerson steps 30 pixels over 29-wide cells, with origin 21.5 during the
                    // strip.
                    heroObject.DrawRect = new Rectangle((575 + (RodFrame * 30)), 220, 29, 21);
                    heroObject.DrawOrigin.X = 21.5f;

                    if (RodFrame >= 15)
                    {
                        // After the snap, CoralPerson shows 675,198,22,21 with origin 14.5. This
                        // differs from the 653,198,21,21 that GetHeroRectangle gives it.
                        heroObject.DrawRect = new Rectangle(675, 198, 22, 21);
                        heroObject.DrawOrigin.X = 14.5f;
                    }
                    break;
                case Hero_Or_FriendName.VikingPerson:
                    // VikingPerson steps 25 pixels over 24-wide cells, which are 17 pixels tall.
                    heroObject.DrawRect = new Rectangle((650 + (RodFrame * 25)), 261, 24, 17);
                    heroObject.DrawOrigin.X = 16;
                    // VikingPerson is the only case here that also sets DrawOrigin.Y. It uses 16
                    // during the strip and 17 once standing, and these values stay on the
                    // Character after the call returns.
                    heroObject.DrawOrigin.Y = 16; ;
                    if (RodFrame >= 15)
                    {
                        heroObject.DrawRect = new Rectangle(755, 242, 16, 18);
                        heroObject.DrawOrigin.X = 8;
                        heroObject.DrawOrigin.Y = 17;
                    }
                    break;
                case Hero_Or_FriendName.TreasureHunter:
                    // TreasureHunter uses its own row at y 300, starting at x 486 with a stride of
                    // 36 over 35-wide cells. For example, rod frame 10 gives 486 + 360 = 846.
                    heroObject.DrawRect = new Rectangle((486 + (RodFrame * 36)), 300, 35, 20);
                    heroObject.DrawOrigin.X = 20.5f;

                    if (RodFrame >= 15)
                    {
                        // The standing cell used after the snap, 585,279,27,20, differs from the
                        // 557,279,27,20 that GetHeroRectangle gives TreasureHunter. The origin of
                        // 13.5 is half of its 27-pixel width.
                        heroObject.DrawRect = new Rectangle(585, 279, 27, 20);
                        heroObject.DrawOrigin.X = 13.5f;
                    }
                    break;
                case Hero_Or_FriendName.Eric:
                    // Eric steps 27 pixels over 26-wide cells on row y 57, each 16 pixels tall.
                    heroObject.DrawRect = new Rectangle((620 + (RodFrame * 27)), 57, 26, 16);
                    heroObject.DrawOrigin.X = 18;

                    if (RodFrame >= 15)
                    {
                        // Eric's standing cell here is 592,40,18,16, while GetHeroRectangle uses
                        // 611,40,18,16 for Eric.
                        heroObject.DrawRect = new Rectangle(592, 40, 18, 16);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
                case Hero_Or_FriendName.WinnerGuy:
                    // WinnerGuy repeats AlexSelkirk's values exactly, including the return to
                    // 700,0,20,19.
                    heroObject.DrawRect = new Rectangle((605 + (RodFrame * 28)), 95, 27, 19);
                    heroObject.DrawOrigin.X = 17;

                    if (RodFrame >= 15)
                    {
                        heroObject.DrawRect = new Rectangle(700, 0, 20, 19);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
            }
        }

        /// <summary>
        /// Heroes in the caught-fish rod sheet, have slightly different positioning. This fixes that.
        /// </summary>
        /// <param name="hero"></param>
        /// <param name="heroObject"></param>
        internal static void SetPreciseRectangleFroHeroCaughtFish(Hero_Or_FriendName hero, PixelCharacter.Character heroObject, int RodFrame)
        {
            // Rod frames map in pairs onto four strip cells: 8-9, 10-11, 12-13 and 14-16, with
            // three frames on the last cell. Rod frame 17 and above return to a standing pose.
            // Frames below 8, including negative ones, match no test and leave DrawRect and
            // DrawOrigin as they were. The tests are separate ifs rather than else-if, but their
            // ranges don't overlap, so at most one fires per call.
            switch (hero)
            {
                // Guy leaves the Character as it is for every rod frame.
                case Hero_Or_FriendName.Guy:
                    break;
                case Hero_Or_FriendName.AlexSelkirk:
                    // AlexSelkirk cells step 23 pixels over 22-wide cells: 805, 828, 851, 874. For
                    // example, rod frame 11 gives 828,0,22,19 with origin 12, and that origin
                    // stays 12 across all four cells.
                    if (RodFrame == 8 || RodFrame == 9)
                    {
                        heroObject.DrawRect = new Rectangle(805, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 10 || RodFrame == 11)
                    {
                        heroObject.DrawRect = new Rectangle(828, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame == 12 || RodFrame == 13)
                    {
                        heroObject.DrawRect = new Rectangle(851, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    // The last cell covers three rod frames, 14 to 16, while each earlier cell
                    // covers two.
                    if(RodFrame ==14 || RodFrame == 15 || RodFrame ==16)
                    {
                        heroObject.DrawRect = new Rectangle(874, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    // From rod frame 17 on, AlexSelkirk goes back to 700,0,20,19 with origin 10,
                    // the same standing values the snap method uses.
                    if (RodFrame >= 17)
                    {
                        heroObject.DrawRect = new Rectangle(700, 0, 20, 19);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
                case Hero_Or_FriendName.ArcticGuy:
                    // ArcticGuy steps 21 pixels over 20-wide cells, 825 to 888, with origin 10.5
                    // throughout the strip.
                    if (RodFrame == 8 || RodFrame == 9)
                    {
                        heroObject.DrawRect = new Rectangle(825, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }
                    if (RodFrame == 10 || RodFrame == 11)
                    {
                        heroObject.DrawRect = new Rectangle(846, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }

                    if (RodFrame == 12 || RodFrame == 13)
                    {
                        heroObject.DrawRect = new Rectangle(867, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }

                    if (RodFrame == 14 || RodFrame == 15 || RodFrame == 16)
                    {
                        heroObject.DrawRect = new Rectangle(888, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }

                    if (RodFrame >= 17)
                    {
                        heroObject.DrawRect = new Rectangle(735, 76, 17, 18);
                        heroObject.DrawOrigin.X = 8.5f;
                    }
                    break;
                case Hero_Or_FriendName.Wizard:
                    // Wizard steps 25 pixels over 24-wide cells, 785 to 860, on row y 20.
                    if (RodFrame == 8 || RodFrame == 9)
                    {
                        heroObject.DrawRect = new Rectangle(785, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 10 || RodFrame == 11)
                    {
                        heroObject.DrawRect = new Rectangle(810, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame == 12 || RodFrame == 13)
                    {
                        heroObject.DrawRect = new Rectangle(835, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame == 14 || RodFrame == 15 || RodFrame == 16)
                    {
                        heroObject.DrawRect = new Rectangle(860, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame >= 17)
                    {
                        heroObject.DrawRect = new Rectangle(680, 20, 20, 19);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
                case Hero_Or_FriendName.Teata:
                    // Teata matches AlexSelkirk's x positions on row y 154, with cells 21 pixels
                    // tall.
                    if (RodFrame == 8 || RodFrame == 9)
                    {
                        heroObject.DrawRect = new Rectangle(805, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 10 || RodFrame == 11)
                    {
                        heroObject.DrawRect = new Rectangle(828, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame == 12 || RodFrame == 13)
                    {
                        heroObject.DrawRect = new Rectangle(851, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame == 14 || RodFrame == 15 || RodFrame == 16)
                    {
                        heroObject.DrawRect = new Rectangle(874, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 17)
                    {
                        heroObject.DrawRect = new Rectangle(700, 154, 20, 21);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
                case Hero_Or_FriendName.CoralPerson:
                    // CoralPerson uses origin 16.5 during this strip. The bite and pull methods
                    // use 14.5 on the same cells.
                    if (RodFrame == 8 || RodFrame == 9)
                    {
                        heroObject.DrawRect = new Rectangle(790, 198, 23, 21);
                        heroObject.DrawOrigin.X = 16.5f;
                    }
                    if (RodFrame == 10 || RodFrame == 11)
                    {
                        heroObject.DrawRect = new Rectangle(814, 198, 23, 21);
                        heroObject.DrawOrigin.X = 16.5f;
                    }

                    if (RodFrame == 12 || RodFrame == 13)
                    {
                        heroObject.DrawRect = new Rectangle(838, 198, 23, 21);
                        heroObject.DrawOrigin.X = 16.5f;
                    }

                    if (RodFrame == 14 || RodFrame == 15 || RodFrame == 16)
                    {
                        heroObject.DrawRect = new Rectangle(862, 198, 23, 21);
                        heroObject.DrawOrigin.X = 16.5f;
                    }
                    if (RodFrame >= 17)
                    {
                        heroObject.DrawRect = new Rectangle(675, 198, 22, 21);
                        heroObject.DrawOrigin.X = 14.5f;
                    }
                    break;
                case Hero_Or_FriendName.VikingPerson:
                    // VikingPerson steps 19 pixels over 18-wide cells, 840 to 897. DrawOrigin.Y is
                    // not set during these frames, so it keeps whatever value a previous call
                    // left.
                    if (RodFrame == 8 || RodFrame == 9)
                    {
                        heroObject.DrawRect = new Rectangle(840, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }
                    if (RodFrame == 10 || RodFrame == 11)
                    {
                        heroObject.DrawRect = new Rectangle(859, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }

                    if (RodFrame == 12 || RodFrame == 13)
                    {
                        heroObject.DrawRect = new Rectangle(878, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }

                    if (RodFrame == 14 || RodFrame == 15 || RodFrame == 16)
                    {
                        heroObject.DrawRect = new Rectangle(897, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }
                    // Only this final standing branch sets DrawOrigin.Y for VikingPerson, to 17,
                    // matching the snap method's standing values.
                    if (RodFrame >= 17)
                    {
                        heroObject.DrawRect = new Rectangle(755, 242, 16, 18);
                        heroObject.DrawOrigin.X = 8;
                        heroObject.DrawOrigin.Y = 17;
                    }
                    break;
                case Hero_Or_FriendName.TreasureHunter:
                    // TreasureHunter steps 31 pixels over 30-wide cells, 725 to 818, with origin
                    // 15.5.
                    if (RodFrame == 8 || RodFrame == 9)
                    {
                        heroObject.DrawRect = new Rectangle(725, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }
                    if (RodFrame == 10 || RodFrame == 11)
                    {
                        heroObject.DrawRect = new Rectangle(756, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }

                    if (RodFrame == 12 || RodFrame == 13)
                    {
                        heroObject.DrawRect = new Rectangle(787, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }

                    if (RodFrame == 14 || RodFrame == 15 || RodFrame == 16)
                    {
                        heroObject.DrawRect = new Rectangle(818, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }
                    if (RodFrame >= 17)
                    {
                        heroObject.DrawRect = new Rectangle(585, 279, 27, 20);
                        heroObject.DrawOrigin.X = 13.5f;
                    }
                    break;
                case Hero_Or_FriendName.Eric:
                    // Eric steps 22 pixels over 21-wide cells on row y 74, 607 to 673.
                    if (RodFrame == 8 || RodFrame == 9)
                    {
                        heroObject.DrawRect = new Rectangle(607, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 10 || RodFrame == 11)
                    {
                        heroObject.DrawRect = new Rectangle(629, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame == 12 || RodFrame == 13)
                    {
                        heroObject.DrawRect = new Rectangle(651, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame == 14 || RodFrame == 15 || RodFrame == 16)
                    {
                        heroObject.DrawRect = new Rectangle(673, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame >= 17)
                    {
                        heroObject.DrawRect = new Rectangle(592, 40, 18, 16);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
                case Hero_Or_FriendName.WinnerGuy:
                    // WinnerGuy repeats AlexSelkirk's cells and origins for every rod frame range.
                    if (RodFrame == 8 || RodFrame == 9)
                    {
                        heroObject.DrawRect = new Rectangle(805, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 10 || RodFrame == 11)
                    {
                        heroObject.DrawRect = new Rectangle(828, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame == 12 || RodFrame == 13)
                    {
                        heroObject.DrawRect = new Rectangle(851, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame == 14 || RodFrame == 15 || RodFrame == 16)
                    {
                        heroObject.DrawRect = new Rectangle(874, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame >= 17)
                    {
                        heroObject.DrawRect = new Rectangle(700, 0, 20, 19);
                        heroObject.DrawOrigin.X = 10;
                    }
                    break;
            }
        }

        /// <summary>
        /// Heroes in the bite-to-pull rod sheet, have slightly different positioning. This fixes that.
        /// </summary>
        /// <param name="hero"></param>
        /// <param name="heroObject"></param>
        internal static void SetPreciseRectangleForHeroBiteToPull(Hero_Or_FriendName hero, PixelCharacter.Character heroObject, int RodFrame)
        {
            // There are three poses: rod frame 5, rod frame 6, and rod frame 7 or more. They are
            // the first three cells of the same strips the caught-fish method uses. Frames below 5
            // leave heroObject unchanged. Frames from 7 up stay on the third cell, so there is no
            // return to standing here. GetHeroRod gives the matching rod animation 7 frames.
            switch (hero)
            {
                case Hero_Or_FriendName.Guy:
                    break;
                case Hero_Or_FriendName.AlexSelkirk:
                    // AlexSelkirk: 805, then 828, then 851 on row y 0, all with origin 12.
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(805, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(828, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    // The test is >= rather than ==, so any rod frame past 6 keeps showing this
                    // cell.
                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(851, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    break;
                // ArcticGuy: 825, 846, 867 on row y 76, with origin 10.5.
                case Hero_Or_FriendName.ArcticGuy:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(825, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(846, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }

                    if (RodFrame >=7)
                    {
                        heroObject.DrawRect = new Rectangle(867, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }
                    break;
                case Hero_Or_FriendName.Wizard:
                    // Wizard: 785, 810, 835 on row y 20, with origin 12.
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(785, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(810, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(835, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                   
                    break;
                case Hero_Or_FriendName.Teata:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(805, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(828, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(851, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }
                   
                    break;
                // CoralPerson uses origin 14.5 on these cells, where the caught-fish method uses
                // 16.5.
                case Hero_Or_FriendName.CoralPerson:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(790, 198, 23, 21);
                        heroObject.DrawOrigin.X = 14.5f;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(814, 198, 23, 21);
                        heroObject.DrawOrigin.X = 14.5f;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(838, 198, 23, 21);
                        heroObject.DrawOrigin.X = 14.5f;
                    }
                  
                    break;
                // VikingPerson sets no DrawOrigin.Y here, so Y keeps the value of whichever call
                // last set it.
                case Hero_Or_FriendName.VikingPerson:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(840, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(859, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(879, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }
                   
                    break;
                // TreasureHunter: 725, 756, 787 on row y 279, with origin 15.5.
                case Hero_Or_FriendName.TreasureHunter:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(725, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(756, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(787, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }
                    
                    break;
                // Eric: 607, 629, 651 on row y 74, with origin 12.
                case Hero_Or_FriendName.Eric:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(607, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(629, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(651, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }
                  
                    break;
                // WinnerGuy repeats AlexSelkirk's three cells.
                case Hero_Or_FriendName.WinnerGuy:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(805, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(828, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(851, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                  
                    break;
            }
        }

        /// <summary>
        /// Heroes in the pull-to-bite rod sheet, have slightly different positioning. This fixes that.
        /// </summary>
        /// <param name="hero"></param>
        /// <param name="heroObject"></param>
        internal static void SetPreciseRectangleForHeroPullToBite(Hero_Or_FriendName hero, PixelCharacter.Character heroObject, int RodFrame)
        {
            // Every hero case here has the same rod frame tests, rectangles and origins as
            // SetPreciseRectangleForHeroBiteToPull. Changing one method without the other makes
            // the two transitions show different poses for the same rod frame. In GetHeroRod, the
            // pull-to-bite rod strip is set to play backwards, while this method still moves to
            // later cells as the rod frame number rises.
            switch (hero)
            {
                case Hero_Or_FriendName.Guy:
                    break;
                // Rod frames 5, 6 and 7-or-more give 805, 828 and 851, the same as the
                // bite-to-pull cells.
                case Hero_Or_FriendName.AlexSelkirk:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(805, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(828, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(851, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    break;
                // ArcticGuy: 825, 846, 867, with origin 10.5.
                case Hero_Or_FriendName.ArcticGuy:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(825, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(846, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(867, 76, 20, 18);
                        heroObject.DrawOrigin.X = 10.5f;
                    }
                    break;
                case Hero_Or_FriendName.Wizard:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(785, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(810, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(835, 20, 24, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                   
                    break;
                case Hero_Or_FriendName.Teata:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(805, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(828, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(851, 154, 22, 21);
                        heroObject.DrawOrigin.X = 12;
                    }
                 
                    break;
                // CoralPerson uses origin 14.5, as in the bite-to-pull method.
                case Hero_Or_FriendName.CoralPerson:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(790, 198, 23, 21);
                        heroObject.DrawOrigin.X = 14.5f;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(814, 198, 23, 21);
                        heroObject.DrawOrigin.X = 14.5f;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(838, 198, 23, 21);
                        heroObject.DrawOrigin.X = 14.5f;
                    }
                  
                    break;
                // VikingPerson: 840, 859, 879, with X set only.
                case Hero_Or_FriendName.VikingPerson:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(840, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(859, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(879, 242, 18, 18);
                        heroObject.DrawOrigin.X = 10;
                    }
                   
                    break;
                // TreasureHunter: 725, 756, 787, with origin 15.5.
                case Hero_Or_FriendName.TreasureHunter:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(725, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(756, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(787, 279, 30, 20);
                        heroObject.DrawOrigin.X = 15.5f;
                    }
                  
                    break;
                case Hero_Or_FriendName.Eric:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(607, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(629, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(651, 74, 21, 16);
                        heroObject.DrawOrigin.X = 12;
                    }
                  
                    break;
                // WinnerGuy repeats AlexSelkirk's values.
                case Hero_Or_FriendName.WinnerGuy:
                    if (RodFrame == 5)
                    {
                        heroObject.DrawRect = new Rectangle(805, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    if (RodFrame == 6)
                    {
                        heroObject.DrawRect = new Rectangle(828, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }

                    if (RodFrame >= 7)
                    {
                        heroObject.DrawRect = new Rectangle(851, 0, 22, 19);
                        heroObject.DrawOrigin.X = 12;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns a per-hero rectangle whose size depends on Orientation.IsLandscape: 161x111 in
        /// landscape and 120x149 otherwise. Guy, TreasureHunter and any hero without a case get the
        /// empty rectangle 0,0,0,0.
        /// </summary>
        internal static Rectangle GetDesktop(Hero_Or_FriendName hero)
        {
            // An empty rectangle is the result for every hero the switch does not assign.
            Rectangle r = new Rectangle(0, 0, 0, 0);

            switch (hero)
            {
                case Hero_Or_FriendName.Guy: break;
                case Hero_Or_FriendName.AlexSelkirk:
                    // Orientation.IsLandscape is read on each call, so the result follows the
                    // orientation at the moment of the call.
                    if (Orientation.IsLandscape)
                        r = new Rectangle(407, 0, 161, 111);
                    else
                        r = new Rectangle(407, 0, 120, 149);
                    break;
                case Hero_Or_FriendName.Wizard:
                    if (Orientation.IsLandscape)
                        r = new Rectangle(226, 24, 161, 111);
                    else
                        r = new Rectangle(238, 0, 120, 149);
                    break;
                // ArcticGuy's two rectangles differ in both x and y: 824,156 in landscape and
                // 844,150 otherwise.
                case Hero_Or_FriendName.ArcticGuy:
                    if (Orientation.IsLandscape)
                        r = new Rectangle(824, 156, 161, 111);
                    else
                        r = new Rectangle(844, 150, 120, 149);
                    break;
                case Hero_Or_FriendName.Teata:
                    if (Orientation.IsLandscape)
                        r = new Rectangle(838, 0, 161, 111);
                    else
                        r = new Rectangle(859, 0, 120, 149);
                    break;
                case Hero_Or_FriendName.CoralPerson:
                    if (Orientation.IsLandscape)
                        r = new Rectangle(613, 0, 161, 111);
                    else
                        r = new Rectangle(613, 0, 120, 149);
                    break;
                case Hero_Or_FriendName.VikingPerson:
                    if (Orientation.IsLandscape)
                        r = new Rectangle(617, 151, 161, 111);
                    else
                        r = new Rectangle(617, 150, 120, 149);
                    break;
                // Eric's landscape rectangle starts at x 432 and its other rectangle at x 463,
                // both near y 150.
                case Hero_Or_FriendName.Eric:
                    if (Orientation.IsLandscape)
                        r = new Rectangle(432, 150, 161, 111);
                    else
                        r = new Rectangle(463, 150, 120, 149);
                    break;
                // WinnerGuy reuses AlexSelkirk's rectangles in both orientations.
                case Hero_Or_FriendName.WinnerGuy:
                    if (Orientation.IsLandscape)
                        r = new Rectangle(407, 0, 161, 111);
                    else
                        r = new Rectangle(407, 0, 120, 149);
                    break;
            }

            return r;
        }
        /// <summary>
        /// Every banner is 352x65 at x 0, and only the y offset differs by hero, e.g. Eric 190 and
        /// TreasureHunter 305. Guy and heroes without a case get 0,0,0,0.
        /// </summary>
        internal static Rectangle GetBannerRect(Hero_Or_FriendName hero)
        {
            // The rectangle starts empty, so unmatched heroes return a zero-size rectangle.
            Rectangle r = new Rectangle(0, 0, 0, 0);

            switch (hero)
            {
                case Hero_Or_FriendName.Guy: break;
                case Hero_Or_FriendName.AlexSelkirk:
                    // AlexSelkirk's banner at y 949 is the lowest of the listed offsets.
                    r = new Rectangle(0, 949, 352, 65);
                    break;
                case Hero_Or_FriendName.ArcticGuy:
                    r = new Rectangle(0, 844, 352, 65);
                    break;
                case Hero_Or_FriendName.CoralPerson:
                    r = new Rectangle(0, 721, 352, 65);
                    break;
                case Hero_Or_FriendName.Teata:
                    r = new Rectangle(0, 519, 352, 65);
                    break;
                case Hero_Or_FriendName.Wizard:
                    r = new Rectangle(0, 408, 352, 65);
                    break;
                case Hero_Or_FriendName.VikingPerson:
                    r = new Rectangle(0, 632, 352, 65);
                    break;
                case Hero_Or_FriendName.TreasureHunter:
                    r = new Rectangle(0, 305, 352, 65);
                    break;
                case Hero_Or_FriendName.Eric:
                    r = new Rectangle(0, 190, 352, 65);
                    break;
                // WinnerGuy shares AlexSelkirk's banner at y 949.
                case Hero_Or_FriendName.WinnerGuy:
                    r = new Rectangle(0, 949, 352, 65);
                    break;
            }

            return r;
        }

        /// <summary>
        /// Character has a fishing pole. Depending on what animation is about to happen, that pole has a rectangle for said
        /// animation. This image for the pole is in the hero.png picture. A certain upper-left corner of this picture can
        /// be used to start a certain pole animation playing.
        /// </summary>
        /// <param name="animationtype"></param>
        /// <returns></returns>
        internal static Rectangle GetHeroRod(Hero_Or_FriendName hero,AnimationType animationtype,out int TotalFrames, out int FramesOnLineZero, out Vector2
            DrawOrigin,out float FrameRate, out bool WillLoop,out bool PlayBackwards)
        {
            // Every out parameter gets a default first: the 96x80 cell at the picture origin, one
            // frame on the first row, zero total frames, frame rate .03, no looping and forward
            // play. An animation type with no branch below returns these defaults unchanged.
            PlayBackwards = false;
            WillLoop = false;
            Rectangle RodSourceRectangle = new Rectangle(0, 0, 96, 80);
            DrawOrigin = Vector2.Zero;
            FramesOnLineZero = 1;
            TotalFrames = 0;
            FrameRate = .03f;

            // The branches test the animation type in turn, and each one overrides only the values
            // it needs. FrameRate stays .03 for Cast, Catch and Standing, which never set it.
            if (animationtype == AnimationType.Cast)
            {
                // Cast declares 30 frames of 96x80, with 10 of them on the first row.
                FramesOnLineZero = 10;
                TotalFrames = 30;
                RodSourceRectangle = new Rectangle(0, 0, 96, 80);
                DrawOrigin = new Vector2(49, 72);
            }
            else if (animationtype == AnimationType.Catch)
            {
                // Catch declares 24 frames with 9 on the first row. Its cells are 110x71, starting
                // at y 243.
                TotalFrames = 24;
                FramesOnLineZero = 9;
                RodSourceRectangle = new Rectangle(0, 243, 110, 71);
                DrawOrigin = new Vector2(51, 60);
            }
            else if (animationtype == AnimationType.WaitingForBite)
            {
                // WaitingForBite loops over 2 frames at 776,162 with a FrameRate of .1.
                TotalFrames = 2; FramesOnLineZero = 2;
                RodSourceRectangle = new Rectangle(776, 162, 96, 80);
                DrawOrigin = new Vector2(49, 72);
                WillLoop = true;
                FrameRate = .1f;
            }
            else if (animationtype == AnimationType.Catch_FishBite)
            {
                // Catch_FishBite loops over 2 small 46x43 frames at 558,459 with a FrameRate of
                // .09.
                TotalFrames = 2; FramesOnLineZero = 2;
                RodSourceRectangle = new Rectangle(558, 459, 46, 43);
                DrawOrigin = new Vector2(49, 36);
                WillLoop = true;
                FrameRate = .09f;
            }
            else if (animationtype == AnimationType.Catch_SwitchingFromBiteToPull)
            {
                // Catch_SwitchingFromBiteToPull plays 7 frames once from 0,459, each 61x43.
                TotalFrames = 7; FramesOnLineZero = 7;
                RodSourceRectangle = new Rectangle(0, 459, 61, 43);
                DrawOrigin = new Vector2(53, 36);
                WillLoop = false;
                FrameRate = .09f;
            }
            else if (animationtype == AnimationType.Catch_Pulling)
            {
                // Catch_Pulling loops over 2 frames starting at 434,459 on the same row as the
                // switching strip, with the slowest listed FrameRate value of .2.
                TotalFrames = 2; FramesOnLineZero = 2;
                RodSourceRectangle = new Rectangle(434, 459, 61, 43);
                DrawOrigin = new Vector2(53, 36);
                WillLoop = true;
                FrameRate = .2f;
            }
            else if (animationtype == AnimationType.Catch_SwitchingFromPullToBite)
            {
                // Catch_SwitchingFromPullToBite uses the same strip, origin and rate as the
                // bite-to-pull branch.
                TotalFrames = 7;
                FramesOnLineZero = 7;
                RodSourceRectangle = new Rectangle(0, 459, 61, 43);
                DrawOrigin = new Vector2(53, 36);
                WillLoop = false;
                FrameRate = .09f;
                // PlayBackwards is the only value that differs from the bite-to-pull branch.
                PlayBackwards = true;
            }
            else if (animationtype == AnimationType.Standing)
            {
                //Standing
                FramesOnLineZero = 1;
                // Standing keeps TotalFrames at 0 and does not loop, so it describes a single
                // still cell.
                TotalFrames = 0;
                RodSourceRectangle = new Rectangle(0, 0, 96, 80);
                DrawOrigin = new Vector2(49, 72);
                WillLoop = false;
            }
            else if (animationtype == AnimationType.Snap)
            {
                //Snap
                FramesOnLineZero = 10;
                // Snap declares 16 frames of 93x51 with 10 on the first row, while
                // GetHeroRectangle reports 15 hero frames for Snap.
                TotalFrames = 16;
                FrameRate = .099f;
                RodSourceRectangle = new Rectangle(0, 503, 93, 51);
                DrawOrigin = new Vector2(45, 44);
                WillLoop = false;
            }
            else if(animationtype == AnimationType.TransitionToBiteFromCast)
            {
                //This one is just a little transition from bobber-cast to waiting for bite.
                FramesOnLineZero = 1;
                // TransitionToBiteFromCast is a single 36x42 frame at 970,0.
                TotalFrames = 1;
                FrameRate = .099f;
                RodSourceRectangle = new Rectangle(970, 0, 36, 42);
                DrawOrigin = new Vector2(40, 35);
                WillLoop = false;
            }
         
            // Only the rectangle is returned. Every other setting reaches the caller through the
            // out parameters.
            return RodSourceRectangle;
        }

        /// <summary>
        /// This method gives a fish of catch coordinates, along with the underwater version of that fish, to get rid of the "popping" look.
        /// It also gets the fish positioning of the "line-breaking" event.
        /// </summary>
        /// <param name="Frame"></param>
        /// <param name="IsStillUnderWater"></param>
        /// <param name="JustSurfaced"></param>
        /// <param name="Break"></param>
        /// <returns></returns>
        internal static Vector2 GetFishPositionForThisCatchFrame(int Frame, out bool IsStillUnderWater,out bool JustSurfaced,out bool Break, out float RotationInRadians,float _Scale)
        {
            // Only frames 9 and 10 get an offset and a rotation. Every other frame returns
            // Vector2.Zero with rotation 0, scaled by _Scale.
            Vector2 FishPosition = Vector2.Zero;
            JustSurfaced = false;
            Break = false;
            IsStillUnderWater = false;
            // Frames below 9 report underwater, frame 9 reports just surfaced, and frame 10
            // reports Break. Frames from 11 up report none of the three.
            if (Frame < 9)
            {
                IsStillUnderWater = true;
            }
            // Only frame 9 sets JustSurfaced, so it is true for exactly one frame of the catch.
            if (Frame == 9)
            {
                JustSurfaced = true;
            }

            RotationInRadians = 0;

            // SurfaceTweakFix moves the frame-9 x offset 6 units toward zero: -(40 - 6) = -34.
            float SurfaceTweakFix = 6;

            switch (Frame)
            {
                // Before scaling, frame 9 gives (-34, -7) with rotation -65.
                case 9: FishPosition = new Vector2(-(40 - SurfaceTweakFix), -7);
                    RotationInRadians = -65;  break;
                // Frame 10 gives (-24, -27) with rotation -63 and sets Break. It is the only frame
                // that does.
                case 10: FishPosition = new Vector2(-24, -27); RotationInRadians = -63;
                    Break = true;
                    break;
            }

            // The rotation value from the switch is multiplied by
            // SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y and then passed to
            // SEngine.MathStuff.GetDegreesToRadians. Frames without a case enter this step with 0.
            RotationInRadians = SEngine.MathStuff.GetDegreesToRadians(RotationInRadians * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
            // Scaling comes last and applies to both axes. With _Scale 2, frame 9 becomes (-68,
            // -14) and frame 10 becomes (-48, -54).
            FishPosition *= _Scale;
            return FishPosition;
        }
        /// <summary>
        /// Eric returns 1. Every other hero breaks out of the switch, as does any value without a
        /// case.
        /// </summary>
        internal static int GetMaximumRod(Hero_Or_FriendName hero)
        {
            switch (hero)
            {
                case Hero_Or_FriendName.Guy: break;
                case Hero_Or_FriendName.AlexSelkirk: break;
                case Hero_Or_FriendName.ArcticGuy: break;
                case Hero_Or_FriendName.CoralPerson: break;
                case Hero_Or_FriendName.Eric:
                    return 1;
                case Hero_Or_FriendName.Teata: break;
                case Hero_Or_FriendName.TreasureHunter: break;
                case Hero_Or_FriendName.VikingPerson: break;
                case Hero_Or_FriendName.Wizard: break;
                case Hero_Or_FriendName.WinnerGuy: break;
            }

            // The shared result of 7 for every hero except Eric.
            return 7;
        }
        /// <summary>
        /// Returns 35 for Eric and 10 for TreasureHunter.
        /// </summary>
        internal static int GetMaximumDepthReachable(Hero_Or_FriendName hero)
        {
            if(hero == Hero_Or_FriendName.Eric)
            {
                return 35;
            }
            if(hero == Hero_Or_FriendName.TreasureHunter)
            {
                return 10;
            }

            // Every hero other than Eric and TreasureHunter, Guy included, gets 100.
            return 100;
        }
        #endregion

    }
}
