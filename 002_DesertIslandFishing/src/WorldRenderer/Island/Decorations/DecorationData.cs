/*
 * Maps each DecorationName to where its sprite sits on a texture sheet and how it should animate.
 * GetDecorationDrawData returns the source rectangle and writes the remaining settings through its
 * ref parameters: offset, frame-rate range, frame count, loop and pause ranges, two placement
 * flags, frames per row and the texture to use. For the Monkey and HermitCrab names it also builds
 * a ComplexAnimationPack of numbered ComplexAnimSet entries. The nested HermitCrab class holds
 * five shell variants. The HermitCrab case first calls its SetRandomShell and only then reads its
 * Shell and SideShell decorations to attach to most crab animation sets.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.WorldRenderer.Island.Decorations
{
    /// <summary>
    /// Static lookup data only: nothing here is created per decoration, and every value a caller
    /// needs comes back through the single GetDecorationDrawData call or the nested HermitCrab
    /// members.
    /// </summary>
    class DecorationData
    {
        #region rectangledata

        /// <summary>
        /// Gets the draw data for the decorationname
        /// </summary>
        /// <returns>source packet rectangle</returns>
        internal static Rectangle GetDecorationDrawData(DecorationName decorationname,
            ref float FrameRateMin,
            ref float FrameRateMax,
            ref int Frames,
            ref Vector2 Offset,
            ref int MinLoopsForPausyAnimation,
            ref int MaxLoopsForPausyAnimation,
            ref float MinPauseForPausyAnimation,
            ref float MaxPauseForPausyAnimation,
            ref bool IsBehindIsland,
            ref bool IsForWaterHorizon,
            ref int FramesPerRow,
            ref Texture2D texturetouse,
            ref ComplexAnimationPack complexanimator)
        {
            // Only the loop and pause ranges, the two flags, FramesPerRow and the texture are
            // reset before the switch. Offset, FrameRateMin, FrameRateMax, Frames and
            // complexanimator are never reset here, so any case that does not assign one of them
            // leaves the caller's incoming value untouched. The Erics and Winners cases, for
            // example, set no frame rate at all.
            MinLoopsForPausyAnimation = 0;
            MaxLoopsForPausyAnimation = 0;
            MinPauseForPausyAnimation = 0;
            MaxPauseForPausyAnimation = 0;
            IsBehindIsland = false;
            IsForWaterHorizon = false;
            FramesPerRow = 0;
            // EnvironmentOne is the sheet for every case that does not pick another; only the
            // Monkey, HermitCrab and HermitCrabShell cases switch to PetSheet.
            texturetouse = AssetContainer.EnvironmentOne;
            // This 100 by 100 rectangle at the sheet's origin is what comes back for any
            // DecorationName that has no case below. In that situation the reset values above also
            // stay in effect: zero loop and pause ranges, both flags false, FramesPerRow 0 and the
            // EnvironmentOne texture.
            Rectangle draw = new Rectangle(0,0,100,100);

            // Each case sets the source rectangle of the first frame together with its own
            // parameters. The cases share no code, so a change to one decoration never affects
            // another.
            switch (decorationname)
            { 
                // A single-row four-frame animation with a fixed 0.25 frame rate, 1 to 2 loops and
                // a pause range of 2 to 5. These loop and pause ranges are the longest in the
                // table apart from VikingIslandLeftStickRope2 and VikingIslandRightStickRope1,
                // whose pauses reach 4.
                case DecorationName.PalmTree:
                    draw = new Rectangle(287, 951, 78, 73);
                    // Offsets throughout the table are written as 0 plus or minus an amount. Here
                    // the result is (-10, -28), which shifts the sprite 10 pixels left and 28 up
                    // relative to whatever anchor the caller uses.
                    Offset = new Vector2(0 - 10, 0 - 28);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 4;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 2;
                    MaxPauseForPausyAnimation = 5;
                    break;

                // The monkey gets a base rectangle plus a full ComplexAnimationPack. Its animation
                // cells are 31 by 42 pixels and sit on a 32-pixel horizontal pitch and a 43-pixel
                // vertical pitch, each adding a 1-pixel gap. Every x and y coordinate in this case
                // follows from that grid.
                case DecorationName.Monkey:
                    draw = new Rectangle(0, 0, 31, 42);
                    Offset = new Vector2(0 + 5, 0 - 28);
                    FrameRateMin = 0.05f;
                    FrameRateMax = 0.1f;
                    // Frames is set to 22 here and for the hermit crab, independently of the
                    // per-set frame counts inside the pack.
                    Frames = 22;
                    // The loop and pause ranges are already zeroed at the top of the method, so
                    // these four lines restate the reset values.
                    MinLoopsForPausyAnimation = 0;
                    MaxLoopsForPausyAnimation = 0;
                    MinPauseForPausyAnimation = 0;
                    MaxPauseForPausyAnimation = 0;

                    // The pet sheet holds both the monkey and crab cells, so every rectangle in
                    // this case and the HermitCrab case is measured on PetSheet, not
                    // EnvironmentOne.
                    texturetouse = AssetContainer.PetSheet;

                    // A fresh pack is created on each call and replaces whatever the caller passed
                    // in. Sets are added in order with second arguments 0 through 12, and every
                    // value in the monkey's int lists also falls within 0 to 12.
                    complexanimator = new ComplexAnimationPack();

                    // The first set starts at the same (0, 0) rectangle as draw, and its first
                    // constructor argument is 9. The next three sets on row 0 are placed by
                    // counting cells past those 9.
                    List<int> sleepframes = new List<int>();
                    sleepframes.Add(1);
                    sleepframes.Add(4);
                    complexanimator.AddAnim(new ComplexAnimSet(9, 
                                                               0, 
                                                               new Rectangle(0, 
                                                                             0, 
                                                                             31, 42), 
                                                               false, 
                                                               sleepframes, 
                                                               1, 
                                                               5));

                    List<int> SittingAwakeFrames = new List<int>();
                    SittingAwakeFrames.Add(2);
                    SittingAwakeFrames.Add(4);
                    SittingAwakeFrames.Add(6);
                    SittingAwakeFrames.Add(10);
                    // The x coordinate is computed from draw: 0 + (31 + 1) * 9 = 288. That is 9
                    // cells of 32 pixels, exactly past the first set's 9 cells. The multiplier is
                    // a running total of the earlier sets' first arguments, so changing a frame
                    // count above means changing these multipliers.
                    complexanimator.AddAnim(new ComplexAnimSet(6, 
                                                               1, 
                                                               new Rectangle(draw.X + (draw.Width + 1) * 9, 
                                                                             draw.Y, 
                                                                             draw.Width, draw.Height), 
                                                               true, 
                                                               SittingAwakeFrames, 
                                                               1, 
                                                               30));

                    List<int> SittingMouthOpenFrames = new List<int>();
                    SittingMouthOpenFrames.Add(3);
                    SittingMouthOpenFrames.Add(5);
                    // The multiplier 15 is 9 + 6, the first arguments of the two earlier row-0
                    // sets, which gives x = 32 * 15 = 480.
                    complexanimator.AddAnim(new ComplexAnimSet(7, 
                                                               2,
                                                               new Rectangle(draw.X + (draw.Width + 1) * 15, 
                                                                             draw.Y, 
                                                                             draw.Width, 
                                                                             draw.Height), 
                                                               false,
                                                               SittingMouthOpenFrames,
                                                               1,
                                                               5));

                    List<int> SittingBlinkFrames = new List<int>();
                    SittingBlinkFrames.Add(0);
                    SittingBlinkFrames.Add(5);
                    SittingBlinkFrames.Add(7);
                    // The multiplier 22 is 9 + 6 + 7, which gives x = 32 * 22 = 704. It ends row 0
                    // after 22 + 7 = 29 cells.
                    complexanimator.AddAnim(new ComplexAnimSet(7, 
                                                               3,
                                                               new Rectangle(draw.X + (draw.Width + 1) * 22, 
                                                                             draw.Y, 
                                                                             draw.Width, 
                                                                             draw.Height), 
                                                               true,
                                                               SittingBlinkFrames,
                                                               1,
                                                               30));


                    // This list has three entries, the most of any monkey list apart from
                    // SittingAwakeFrames with four.
                    List<int> FlippedSleepFrames = new List<int>();
                    FlippedSleepFrames.Add(1);
                    FlippedSleepFrames.Add(2);
                    FlippedSleepFrames.Add(10);
                    // The y coordinate 43 is one row down: 42 pixels of cell height plus a 1-pixel
                    // gap. Rows 86 and 129 below continue the same 43-pixel step.
                    complexanimator.AddAnim(new ComplexAnimSet(19, 
                                                               4, 
                                                               new Rectangle(0, 
                                                                             43, 
                                                                             31, 42), 
                                                               false, 
                                                               FlippedSleepFrames, 
                                                               1, 
                                                               5));


                    List<int> HangingBlinkFrames = new List<int>();
                    HangingBlinkFrames.Add(0);
                    HangingBlinkFrames.Add(3);
                    HangingBlinkFrames.Add(7);
                    // This set begins row 86 (2 * 43) at x 0. Its 14 cells end at 14 * 32 = 448,
                    // where ShadesEating starts.
                    complexanimator.AddAnim(new ComplexAnimSet(14,
                                                               5,
                                                               new Rectangle(0,
                                                                             86,
                                                                             31, 42),
                                                               false,
                                                               HangingBlinkFrames,
                                                               1,
                                                               5));

                    List<int> BendingOverFrames = new List<int>();
                    BendingOverFrames.Add(1);
                    BendingOverFrames.Add(10);
                    // This set begins row 129 (3 * 43). Its 12 cells end at 12 * 32 = 384, which
                    // is ShadesEatingOne's x.
                    complexanimator.AddAnim(new ComplexAnimSet(12, 
                                                               6, 
                                                               new Rectangle(0, 
                                                                             129, 
                                                                             31, 42), 
                                                               false, 
                                                               BendingOverFrames, 
                                                               1, 
                                                               5));


                    List<int> ShadesEating = new List<int>();
                    ShadesEating.Add(8);
                    // x 448 is 14 cells of 32 pixels into row 86, directly after HangingBlink's 14
                    // frames. Unlike the row-0 sets, its coordinates are written as literals
                    // instead of being computed from draw.
                    complexanimator.AddAnim(new ComplexAnimSet(5, 
                                                               7, 
                                                               new Rectangle(448,
                                                                             86, 
                                                                             31, 42), 
                                                               false, 
                                                               ShadesEating, 
                                                               1, 
                                                               5));

                    List<int> ShadesBlink = new List<int>();
                    ShadesBlink.Add(9);
                    // x 608 = 448 + 5 * 32, just after ShadesEating's 5 cells. This set pairs true
                    // with the final integers 6 and 30, unlike the 1 and 5 used by most monkey
                    // sets.
                    complexanimator.AddAnim(new ComplexAnimSet(5, 
                                                               8, 
                                                               new Rectangle(608, 
                                                                             86, 
                                                                             31, 42), 
                                                               true, 
                                                               ShadesBlink, 
                                                               6, 
                                                               30));


                    List<int> ShadesPortal = new List<int>();
                    ShadesPortal.Add(3);
                    // x 768 = 608 + 5 * 32, after ShadesBlink's 5 cells on row 86.
                    complexanimator.AddAnim(new ComplexAnimSet(4, 
                                                               9, 
                                                               new Rectangle(768, 
                                                                             86, 
                                                                             31, 42), 
                                                               false, 
                                                               ShadesPortal, 
                                                               1, 
                                                               5));

                    List<int> ShadesDrawn = new List<int>();
                    ShadesDrawn.Add(11);
                    // Row 43 holds FlippedSleep's 19 cells from x 0, so this set starts at 19 * 32
                    // = 608.
                    complexanimator.AddAnim(new ComplexAnimSet(5, 
                                                               10, 
                                                               new Rectangle(608, 
                                                                             43, 
                                                                             31, 42), 
                                                               false, 
                                                               ShadesDrawn, 
                                                               1, 
                                                               5));

                    List<int> ShadesDrawnBlink = new List<int>();
                    ShadesDrawnBlink.Add(12);
                    // x 768 = 608 + 5 * 32, following ShadesDrawn's 5 cells. Its final integers
                    // are 3 and 10.
                    complexanimator.AddAnim(new ComplexAnimSet(4, 
                                                               11,
                                                               new Rectangle(768,
                                                                             43, 
                                                                             31, 42), 
                                                               true, 
                                                               ShadesDrawnBlink, 
                                                               3, 
                                                               10));

                    List<int> ShadesEatingOne = new List<int>();
                    ShadesEatingOne.Add(1);
                    // x 384 = 12 * 32, following BendingOver's 12 cells on row 129. This is the
                    // last monkey set, with second argument 12.
                    complexanimator.AddAnim(new ComplexAnimSet(6, 
                                                               12, 
                                                               new Rectangle(384, 
                                                                             129,
                                                                             31, 42), 
                                                               false, 
                                                               ShadesEatingOne, 
                                                               1, 
                                                               5));
                    // The monkey returns draw as (0, 0, 31, 42), the same rectangle as its first
                    // complex set.
                    break;

                // The crab cells vary in size between sets: 63 by 66 bodies, 28 by 23 tentacle and
                // eye strips, 18 by 20 and 22 by 22 pincer strips, 19 by 14 eye stalks and 50 by
                // 69 eating frames. Within each strip the cells again step by width plus 1. Most
                // sets also carry the shell as a secondary decoration, with one offset per frame.
                case DecorationName.HermitCrab:
                    // This rectangle is identical to the first crab set's, so draw and the awake
                    // set start from the same cell.
                    draw = new Rectangle(0, 172, 63, 66);
                    // (19, 23) is the base offset, and HermitCrabShell uses the same value. All
                    // per-frame shell positions below are expressed relative to the crab sets
                    // themselves, not to this value.
                    Offset = new Vector2(0 + 19, 0 + 23);
                    FrameRateMin = 0.05f;
                    FrameRateMax = 0.1f;
                    Frames = 22;
                    MinLoopsForPausyAnimation = 0;
                    MaxLoopsForPausyAnimation = 0;
                    MinPauseForPausyAnimation = 0;
                    MaxPauseForPausyAnimation = 0;

                    texturetouse = AssetContainer.PetSheet;

                    complexanimator = new ComplexAnimationPack();

                    // This must run before Shell and SideShell are read on the next lines, because
                    // it rewrites their rectangles and base offsets. Each call to this case
                    // therefore rolls a new random shell.
                    HermitCrab.SetRandomShell();

                    // These locals are attached as SecondaryDec to every crab set that carries a
                    // shell. The leg-out set takes SideShell and all the others take Shell.
                    Decoration Shell = HermitCrab.Shell;
                    Decoration SideShell = HermitCrab.SideShell;

                    List<int> crabawake = new List<int>();
                    crabawake.Add(11);
                    // The awake set uses the crab's body cell at (0, 172) and covers 2 cells. With
                    // a 64-pixel pitch (63 plus the gap), the next set therefore begins at x 128.
                    ComplexAnimSet awake = new ComplexAnimSet(2,
                                                               0,
                                                               new Rectangle(0, 172, 63, 66),
                                                               false,
                                                               crabawake,
                                                               1,
                                                               5);
                    
                    complexanimator.AddAnim(awake);

                    List<int> milstoneslegsout = new List<int>();
                    milstoneslegsout.Add(12);
                    // x 128 = 2 * 64, after the awake set's 2 cells. Although it is constructed
                    // second, its second argument is 11, so the ids are not in the order the sets
                    // are built.
                    ComplexAnimSet milestoneslegsoutAnim = new ComplexAnimSet(10,
                                                              11,
                                                              new Rectangle(128, 172, 63, 66),
                                                              false,
                                                              milstoneslegsout,
                                                              1,
                                                              5);
                    // SideShell is attached only to this set; every other shell-bearing set in
                    // this case takes Shell.
                    milestoneslegsoutAnim.SecondaryDec = SideShell;
                    // The array is sized from the set's Frames property. The lines below fill
                    // indices 0 to 9, which matches the first constructor argument of 10. If the
                    // frame count drops below 10, these assignments throw
                    // IndexOutOfRangeException.
                    milestoneslegsoutAnim.SecondaryOffsets = new Vector2[milestoneslegsoutAnim.Frames];
                    // Across the ten frames the side shell travels from (4, 55) to (49, 31): x
                    // grows each frame and y shrinks, with the largest step (10 pixels up) on the
                    // final frame.
                    milestoneslegsoutAnim.SecondaryOffsets[0] = new Vector2(4,55);
                    milestoneslegsoutAnim.SecondaryOffsets[1] = new Vector2(6,51);
                    milestoneslegsoutAnim.SecondaryOffsets[2] = new Vector2(7,51);
                    milestoneslegsoutAnim.SecondaryOffsets[3] = new Vector2(12,50);
                    milestoneslegsoutAnim.SecondaryOffsets[4] = new Vector2(17,50);
                    milestoneslegsoutAnim.SecondaryOffsets[5] = new Vector2(23,49);
                    milestoneslegsoutAnim.SecondaryOffsets[6] = new Vector2(32,48);
                    milestoneslegsoutAnim.SecondaryOffsets[7] = new Vector2(39,45);
                    milestoneslegsoutAnim.SecondaryOffsets[8] = new Vector2(44,41);
                    milestoneslegsoutAnim.SecondaryOffsets[9] = new Vector2(49,31);

                    complexanimator.AddAnim(milestoneslegsoutAnim);


                    List<int> MilestoneActivating = new List<int>();
                    MilestoneActivating.Add(1);
                    // x 768 = 128 + 10 * 64, directly after the leg-out set's 10 cells on row 172.
                    ComplexAnimSet MilestoneActivatingAnim = new ComplexAnimSet(4,
                                                              12,
                                                              new Rectangle(768, 172, 63, 66),
                                                              false,
                                                              MilestoneActivating,
                                                              1,
                                                              5);

                    MilestoneActivatingAnim.SecondaryDec = Shell;
                    MilestoneActivatingAnim.SecondaryOffsets = new Vector2[MilestoneActivatingAnim.Frames];
                    // The shell moves from (43, 17) to (28, 11) over these four frames, drifting
                    // left and slightly up.
                    MilestoneActivatingAnim.SecondaryOffsets[0] = new Vector2(43,17);
                    MilestoneActivatingAnim.SecondaryOffsets[1] = new Vector2(37,13);
                    MilestoneActivatingAnim.SecondaryOffsets[2] = new Vector2(34,12);
                    MilestoneActivatingAnim.SecondaryOffsets[3] = new Vector2(28,11);

                    complexanimator.AddAnim(MilestoneActivatingAnim);


                    List<int> NewMilestoneSuccess = new List<int>();
                    NewMilestoneSuccess.Add(2);
                    // Row 239 is 172 + 66 + 1, the next row of body cells below row 172. Its
                    // second argument is 1, although it is the fourth set added.
                    ComplexAnimSet NewMilestoneSuccessAnim = new ComplexAnimSet(7,
                                                              1,
                                                              new Rectangle(0, 239, 63, 66),
                                                              false,
                                                              NewMilestoneSuccess,
                                                              1,
                                                              5);

                    NewMilestoneSuccessAnim.SecondaryDec = Shell;
                    NewMilestoneSuccessAnim.SecondaryOffsets = new Vector2[NewMilestoneSuccessAnim.Frames];
                    // The shell slides from (25, 10) to (2, 12). (2, 12) is also the resting shell
                    // position that most of the smaller sets below compute from their own base
                    // offsets.
                    NewMilestoneSuccessAnim.SecondaryOffsets[0] = new Vector2(25,10);
                    NewMilestoneSuccessAnim.SecondaryOffsets[1] = new Vector2(20,10);
                    NewMilestoneSuccessAnim.SecondaryOffsets[2] = new Vector2(17,10);
                    NewMilestoneSuccessAnim.SecondaryOffsets[3] = new Vector2(14,10);
                    NewMilestoneSuccessAnim.SecondaryOffsets[4] = new Vector2(9,10);
                    NewMilestoneSuccessAnim.SecondaryOffsets[5] = new Vector2(4,11);
                    NewMilestoneSuccessAnim.SecondaryOffsets[6] = new Vector2(2,12);
                    
                    complexanimator.AddAnim(NewMilestoneSuccessAnim);

                    // noteyes is passed to the ComplexAnimSet overload that takes an extra Vector2
                    // after the list. It is also added to each shell offset below, so both are
                    // shifted by the same (3, 2).
                    Vector2 noteyes = new Vector2(3,2);
                    // With six entries this is the longest int list in the file; its values run
                    // from 3 to 21.
                    List<int> Noting = new List<int>();
                    Noting.Add(3);
                    Noting.Add(5);
                    Noting.Add(9);
                    Noting.Add(13);
                    Noting.Add(15);
                    Noting.Add(21);
                    // x 822 = 765 + 3 * 19, one 19-pixel pitch per cell past the
                    // pincer-with-ground strip's three cells on row 263. The cell is only 16 by
                    // 14.
                    ComplexAnimSet NotingAnim = new ComplexAnimSet(4,
                                                              2,
                                                              new Rectangle(822, 263, 16, 14),
                                                              true,
                                                              Noting,
                                                              noteyes,
                                                              4,
                                                              8);

                    NotingAnim.SecondaryDec = Shell;
                    NotingAnim.SecondaryOffsets = new Vector2[NotingAnim.Frames];
                    // (3, 2) + (-1, 10) = (2, 12), the shared resting position. The remaining
                    // three frames sit one pixel higher, at (2, 11).
                    NotingAnim.SecondaryOffsets[0] = noteyes + new Vector2(-1,10);
                    NotingAnim.SecondaryOffsets[1] = noteyes + new Vector2(-1,9);
                    NotingAnim.SecondaryOffsets[2] = noteyes + new Vector2(-1,9);
                    NotingAnim.SecondaryOffsets[3] = noteyes + new Vector2(-1,9);

                    complexanimator.AddAnim(NotingAnim);


                    // (2, -7) is the extra offset for the 28 by 23 tentacle and eye strips. Adding
                    // (0, 19) to it gives (2, 12), the same resting shell position as above.
                    Vector2 tentacleshortoffset = new Vector2(2,-7);
                    List<int> TentacleShort = new List<int>();
                    TentacleShort.Add(4);
                    // x 448 = 7 * 64 on row 239, after NewMilestoneSuccess's 7 body cells. From
                    // here the strip cells are 28 wide, so the pitch becomes 29.
                    ComplexAnimSet TentacleShortAnim = new ComplexAnimSet(3,
                                                              3,
                                                              new Rectangle(448, 239, 28, 23),
                                                              false,
                                                              TentacleShort,
                                                              tentacleshortoffset,
                                                              1,
                                                              5);

                    TentacleShortAnim.SecondaryDec = Shell;
                    TentacleShortAnim.SecondaryOffsets = new Vector2[TentacleShortAnim.Frames];

                    // The loop bound is the array length, so every frame gets (2, -7) + (0, 19) =
                    // (2, 12) whatever the frame count.
                    for (int i = 0; i < TentacleShortAnim.SecondaryOffsets.Length; i++)
                    {
                        TentacleShortAnim.SecondaryOffsets[i] = tentacleshortoffset + new Vector2(0,19);
                    }
                   
                        

                    complexanimator.AddAnim(TentacleShortAnim);


                    List<int> tentacleswavingshort = new List<int>();
                    tentacleswavingshort.Add(2);
                    // x 535 = 448 + 3 * 29, after the three short-tentacle cells.
                    ComplexAnimSet twsAnim = new ComplexAnimSet(7,
                                                              4,
                                                              new Rectangle(535, 239, 28, 23),
                                                              true,
                                                              tentacleswavingshort,
                                                              tentacleshortoffset,
                                                              1,
                                                              5);

                    twsAnim.SecondaryDec = Shell;
                    twsAnim.SecondaryOffsets = new Vector2[twsAnim.Frames];
                  
                    // As in the loop above, all seven frames get (2, 12).
                    for (int i = 0; i < twsAnim.SecondaryOffsets.Length; i++)
                    {
                        twsAnim.SecondaryOffsets[i] = tentacleshortoffset + new Vector2(0,19);
                    }

                    complexanimator.AddAnim(twsAnim);



                    List<int> eyeswatking = new List<int>();
                    eyeswatking.Add(6);
                    // x 738 = 535 + 7 * 29, after the seven waving cells.
                    ComplexAnimSet ewAnim = new ComplexAnimSet(5,
                                                              5,
                                                              new Rectangle(738, 239, 28, 23),
                                                              false,
                                                              eyeswatking,
                                                              tentacleshortoffset,
                                                              1,
                                                              5);

                    ewAnim.SecondaryDec = Shell;
                    ewAnim.SecondaryOffsets = new Vector2[ewAnim.Frames];
                    // Frames 0 to 2 rest at (2, 12) and frames 3 and 4 rise to (2, 11). Exactly
                    // five entries are written, so a frame count below 5 would throw.
                    ewAnim.SecondaryOffsets[0] = tentacleshortoffset + new Vector2(0, 19);
                    ewAnim.SecondaryOffsets[1] = tentacleshortoffset + new Vector2(0, 19);
                    ewAnim.SecondaryOffsets[2] = tentacleshortoffset + new Vector2(0, 19);
                    ewAnim.SecondaryOffsets[3] = tentacleshortoffset + new Vector2(0, 18);
                    ewAnim.SecondaryOffsets[4] = tentacleshortoffset + new Vector2(0, 18);
                    complexanimator.AddAnim(ewAnim);

                    List<int> tentacleswavingshortcurious = new List<int>();
                    tentacleswavingshortcurious.Add(7);
                    // x 883 = 738 + 5 * 29, after the five eye-watching cells; this is the last
                    // cell position used on row 239.
                    ComplexAnimSet twsCuriousAnim = new ComplexAnimSet(4,
                                                              6,
                                                              new Rectangle(883, 239, 28, 23),
                                                              true,
                                                              tentacleswavingshortcurious,
                                                              tentacleshortoffset,
                                                              3,
                                                              5);

                    twsCuriousAnim.SecondaryDec = Shell;
                    // Unlike the neighbouring sets, this array is sized with the literal 4 instead
                    // of Frames. 4 equals the first constructor argument, and the loop uses the
                    // array's own length, so a frame-count change here also needs this number
                    // changed.
                    twsCuriousAnim.SecondaryOffsets = new Vector2[4];

                    for (int i = 0; i < twsCuriousAnim.SecondaryOffsets.Length; i++)
                    {
                        twsCuriousAnim.SecondaryOffsets[i] = tentacleshortoffset + new Vector2(0,19);
                    }

                    complexanimator.AddAnim(twsCuriousAnim);

                    List<int> legoutting = new List<int>();
                    legoutting.Add(8);
                    // Row 263 is 239 + 23 + 1, the row below the 28 by 23 strips. It starts at x
                    // 448, the same column where the tentacle strips begin on row 239.
                    ComplexAnimSet legouttingAnim = new ComplexAnimSet(4,
                                                              7,
        new Rectangle(448, 263, 28, 23),
                                                              false,
                                                              legoutting,
                                                              tentacleshortoffset,
                                                              1,
                                                              5);

                    legouttingAnim.SecondaryDec = Shell;
                    legouttingAnim.SecondaryOffsets = new Vector2[legouttingAnim.Frames];
                    // Three frames at (2, 12) and a last frame at (2, 11).
                    legouttingAnim.SecondaryOffsets[0] = tentacleshortoffset + new Vector2(0,19);
                    legouttingAnim.SecondaryOffsets[1] = tentacleshortoffset + new Vector2(0,19);
                    legouttingAnim.SecondaryOffsets[2] = tentacleshortoffset + new Vector2(0,19);
                    legouttingAnim.SecondaryOffsets[3] = tentacleshortoffset + new Vector2(0,18);

                    complexanimator.AddAnim(legouttingAnim);


                    List<int> eyetoo = new List<int>();
                    eyetoo.Add(2);
                    // x 564 = 448 + 4 * 29, after the four leg-out cells on row 263.
                    ComplexAnimSet eyetooAnim = new ComplexAnimSet(3,
                                                              8,
        new Rectangle(564, 263, 28, 23),
                                                              true,
                                                              eyetoo,
                                                              tentacleshortoffset,
                                                              3,
                                                              5);

                    eyetooAnim.SecondaryDec = Shell;
                    eyetooAnim.SecondaryOffsets = new Vector2[eyetooAnim.Frames];
                    // The first frame places the shell at (2, 6), six pixels above the resting (2,
                    // 12). The next two frames sit at (2, 12) and (2, 11).
                    eyetooAnim.SecondaryOffsets[0] = tentacleshortoffset + new Vector2(0,13);
                    eyetooAnim.SecondaryOffsets[1] = tentacleshortoffset + new Vector2(0,19);
                    eyetooAnim.SecondaryOffsets[2] = tentacleshortoffset + new Vector2(0, 18);

                    complexanimator.AddAnim(eyetooAnim);


                    // (2, -4) is the base offset for the 18 by 20 pincer strips. Adding (0, 16)
                    // gives the same (2, 12) resting position reached by the other base offsets.
                    Vector2 smallpinsoffset = new Vector2(2,-4);
                    List<int> smallpins = new List<int>();
                    smallpins.Add(18);
                    smallpins.Add(20);
                    // x 651 = 564 + 3 * 29, after the eye cells. This strip's cells are 18 wide,
                    // so the pitch becomes 19.
                    ComplexAnimSet smallpinsAnim = new ComplexAnimSet(6,
                                                              9,
                                                              new Rectangle(651, 263, 18, 20),
                                                              false,
                                                              smallpins,
                                                              smallpinsoffset,
                                                              1,
                                                              5);

                    smallpinsAnim.SecondaryDec = Shell;
                    smallpinsAnim.SecondaryOffsets = new Vector2[smallpinsAnim.Frames];
                    // The six frames are (2, 12), (2, 11), (2, 5), (2, 6), (2, 12) and (2, 12).
                    // The shell lifts about seven pixels in the middle frames and returns.
                    smallpinsAnim.SecondaryOffsets[0] = smallpinsoffset + new Vector2(0,16);
                    smallpinsAnim.SecondaryOffsets[1] = smallpinsoffset + new Vector2(0,15);
                    smallpinsAnim.SecondaryOffsets[2] = smallpinsoffset + new Vector2(0,9);
                    smallpinsAnim.SecondaryOffsets[3] = smallpinsoffset + new Vector2(0,10);
                    smallpinsAnim.SecondaryOffsets[4] = smallpinsoffset + new Vector2(0,16);
                    smallpinsAnim.SecondaryOffsets[5] = smallpinsoffset + new Vector2(0,16);

                    complexanimator.AddAnim(smallpinsAnim);


                    List<int> smallpinswithground = new List<int>();
                    smallpinswithground.Add(2);
                    // x 765 = 651 + 6 * 19, after the six small-pincer cells.
                    ComplexAnimSet smallpingroundAnim = new ComplexAnimSet(3,
                                                              10,
                                                              new Rectangle(765, 263, 18, 20),
                                                              false,
                                                              smallpinswithground,
                                                              smallpinsoffset,
                                                              1,
                                                              5);

                    smallpingroundAnim.SecondaryDec = Shell;
                    smallpingroundAnim.SecondaryOffsets = new Vector2[smallpingroundAnim.Frames];
                    // (2, 12), (2, 6), (2, 12): a single lift in the middle frame.
                    smallpingroundAnim.SecondaryOffsets[0] = smallpinsoffset + new Vector2(0,16);
                    smallpingroundAnim.SecondaryOffsets[1] = smallpinsoffset + new Vector2(0,10);
                    smallpingroundAnim.SecondaryOffsets[2] = smallpinsoffset + new Vector2(0,16);

                    complexanimator.AddAnim(smallpingroundAnim);



                    // (-3, -6) plus the (5, y) terms below gives x 2 again, keeping the shell in
                    // the same column as the other sets.
                    Vector2 bigpinsoffset = new Vector2(-3, -6);
                    List<int> bigpins = new List<int>();
                    bigpins.Add(14);
                    // These 22 by 22 cells sit on row 129 at x 576. The 13 cells at a pitch of 23
                    // end at 576 + 299 = 875.
                    ComplexAnimSet bigpinsAnim = new ComplexAnimSet(13,
                                                              13,
                                                              new Rectangle(576, 129, 22, 22),
                                                              false,
                                                              bigpins,
                                                              bigpinsoffset,
                                                              1,
                                                              5);

                    bigpinsAnim.SecondaryDec = Shell;
                    bigpinsAnim.SecondaryOffsets = new Vector2[bigpinsAnim.Frames];

                    // The first three frames resolve to (2, 12), (2, 13) and (2, 12).
                    bigpinsAnim.SecondaryOffsets[0] = bigpinsoffset + new Vector2(5,18);
                    bigpinsAnim.SecondaryOffsets[1] = bigpinsoffset + new Vector2(5,19);
                    bigpinsAnim.SecondaryOffsets[2] = bigpinsoffset + new Vector2(5,18);

                    // Indices 3 to 9 inclusive, seven frames, all resolve to (2, 11); the explicit
                    // lines around the loop cover 0 to 2 and 10 to 12, for 13 in total.
                    for (int i = 3; i < 10; i++)
                    {
                        bigpinsAnim.SecondaryOffsets[i] = bigpinsoffset + new Vector2(5,17);
                    }

                    // Frames 10 to 12 resolve to (2, 12), (2, 12) and (2, 13), ending one pixel
                    // lower, as frame 1 does.
                    bigpinsAnim.SecondaryOffsets[10] = bigpinsoffset + new Vector2(5,18);
                    bigpinsAnim.SecondaryOffsets[11] = bigpinsoffset + new Vector2(5,18);
                    bigpinsAnim.SecondaryOffsets[12] = bigpinsoffset + new Vector2(5,19);
                    complexanimator.AddAnim(bigpinsAnim);


                    List<int> bigpinswithground = new List<int>();
                    bigpinswithground.Add(2);
                    // x 875 = 576 + 13 * 23, after the big-pincer strip. This two-frame set pairs
                    // true with the final integers 3 and 4.
                    ComplexAnimSet bigpingroundAnim = new ComplexAnimSet(2,
                                                              14,
                                                              new Rectangle(875, 129, 22, 22),
                                                              true,
                                                              bigpinswithground,
                                                              bigpinsoffset,
                                                              3,
                                                              4);

                    bigpingroundAnim.SecondaryDec = Shell;
                    bigpingroundAnim.SecondaryOffsets = new Vector2[bigpingroundAnim.Frames];
                    // (2, 12) then (2, 11).
                    bigpingroundAnim.SecondaryOffsets[0] = bigpinsoffset + new Vector2(5,18);
                    bigpingroundAnim.SecondaryOffsets[1] = bigpinsoffset + new Vector2(5,17);
                    
                    complexanimator.AddAnim(bigpingroundAnim);


                    // (0, 2) is the base for the 19 by 14 eye-stalk strip. (0, 2) + (2, 10) again
                    // lands on (2, 12).
                    Vector2 eyestalkoffset = new Vector2(0,2);
                    List<int> eyestalks = new List<int>();
                    eyestalks.Add(16);
                    // Row 152 is 129 + 22 + 1, just under the big-pincer strip, starting at the
                    // same x 576.
                    ComplexAnimSet eyestalkAnim = new ComplexAnimSet(3,
                                                              15,
                                                              new Rectangle(576, 152, 19, 14),
                                                              false,
                                                              eyestalks,
                                                              eyestalkoffset,
                                                              1,
                                                              5);

                    eyestalkAnim.SecondaryDec = Shell;
                    eyestalkAnim.SecondaryOffsets = new Vector2[eyestalkAnim.Frames];

                    // (2, 12) followed by two frames at (2, 11).
                    eyestalkAnim.SecondaryOffsets[0] = eyestalkoffset + new Vector2(2,10);
                    eyestalkAnim.SecondaryOffsets[1] = eyestalkoffset + new Vector2(2,9);
                    eyestalkAnim.SecondaryOffsets[2] = eyestalkoffset + new Vector2(2,9);
                    

                    complexanimator.AddAnim(eyestalkAnim);


                    List<int> eyestalksoverground = new List<int>();
                    eyestalksoverground.Add(17);
                    // x 636 = 576 + 3 * 20, after the three eye-stalk cells at a 20-pixel pitch.
                    ComplexAnimSet eyestalksovergroundAnim = new ComplexAnimSet(11,
                                                              16,
                                                              new Rectangle(636, 152, 19, 14),
                                                              true,
                                                              eyestalksoverground,
                                                              eyestalkoffset,
                                                              3,
                                                              4);

                    eyestalksovergroundAnim.SecondaryDec = Shell;
                    eyestalksovergroundAnim.SecondaryOffsets = new Vector2[eyestalksovergroundAnim.Frames];

                    // The eleven positions wobble within a 3 by 2 pixel box: x moves between 1 and
                    // 3, and y between 11 and 12.
                    eyestalksovergroundAnim.SecondaryOffsets[0] = eyestalkoffset + new Vector2(2,10);
                    eyestalksovergroundAnim.SecondaryOffsets[1] = eyestalkoffset + new Vector2(1,9);
                    eyestalksovergroundAnim.SecondaryOffsets[2] = eyestalkoffset + new Vector2(1,9);
                    eyestalksovergroundAnim.SecondaryOffsets[3] = eyestalkoffset + new Vector2(1,9);
                    eyestalksovergroundAnim.SecondaryOffsets[4] = eyestalkoffset + new Vector2(2,10);
                    eyestalksovergroundAnim.SecondaryOffsets[5] = eyestalkoffset + new Vector2(2,9);
                    eyestalksovergroundAnim.SecondaryOffsets[6] = eyestalkoffset + new Vector2(2,10);
                    eyestalksovergroundAnim.SecondaryOffsets[7] = eyestalkoffset + new Vector2(3,9);
                    eyestalksovergroundAnim.SecondaryOffsets[8] = eyestalkoffset + new Vector2(3,9);
                    eyestalksovergroundAnim.SecondaryOffsets[9] = eyestalkoffset + new Vector2(2,10);
                    eyestalksovergroundAnim.SecondaryOffsets[10] = eyestalkoffset + new Vector2(2,9);

                    complexanimator.AddAnim(eyestalksovergroundAnim);


                    List<int> eyestalkswithground = new List<int>();
                    eyestalkswithground.Add(2);
                    // x 856 = 636 + 11 * 20, after the eleven over-ground cells.
                    ComplexAnimSet eyestalkswithgroundAnim = new ComplexAnimSet(2,
                                                              17,
                                                              new Rectangle(856, 152, 19, 14),
                                                              false,
                                                              eyestalkswithground,
                                                              eyestalkoffset,
                                                              1,
                                                              5);

                    eyestalkswithgroundAnim.SecondaryDec = Shell;
                    eyestalkswithgroundAnim.SecondaryOffsets = new Vector2[eyestalkswithgroundAnim.Frames];

                    // (2, 11) then (2, 12).
                    eyestalkswithgroundAnim.SecondaryOffsets[0] = eyestalkoffset + new Vector2(2,9);
                    eyestalkswithgroundAnim.SecondaryOffsets[1] = eyestalkoffset + new Vector2(2,10);

                    complexanimator.AddAnim(eyestalkswithgroundAnim);

                    List<int> blinking = new List<int>();
                    blinking.Add(10);
                    blinking.Add(19);
                    // x 746 = 651 + 5 * 19, which is the sixth and last cell of the small-pincer
                    // strip reused as a single frame. It pairs true with the final integers 15 and
                    // 30.
                    ComplexAnimSet blinkingAnim = new ComplexAnimSet(1,
                                                              18,
                                                              new Rectangle(746, 263, 18, 20),
                                                              true,
                                                              blinking,
                                                              smallpinsoffset,
                                                              15,
                                                              30);

                    blinkingAnim.SecondaryDec = Shell;
                    blinkingAnim.SecondaryOffsets = new Vector2[blinkingAnim.Frames];
                    // (2, -4) + (0, 16) = (2, 12). It is the only entry, because this set has one
                    // frame.
                    blinkingAnim.SecondaryOffsets[0] = smallpinsoffset + new Vector2(0,16);

                    complexanimator.AddAnim(blinkingAnim);

                    List<int> blinkfast = new List<int>();
                    blinkfast.Add(18);
                    // x 727 = 651 + 4 * 19, the fifth small-pincer cell. Its final integers are
                    // both 2.
                    ComplexAnimSet blinkfastAnim = new ComplexAnimSet(1,
                                                              19,
                                                              new Rectangle(727, 263, 18, 20),
                                                              true,
                                                              blinkfast,
                                                              smallpinsoffset,
                                                              2,
                                                              2);

                    blinkfastAnim.SecondaryDec = Shell;
                    blinkfastAnim.SecondaryOffsets = new Vector2[blinkfastAnim.Frames];
                    blinkfastAnim.SecondaryOffsets[0] = smallpinsoffset + new Vector2(0,16);

                    complexanimator.AddAnim(blinkfastAnim);


                    List<int> curiouslook = new List<int>();
                    curiouslook.Add(10);
                    curiouslook.Add(18);
                    // This set uses the same single cell at (727, 263) as the fast blink and the
                    // same offsets; it differs in its int list {10, 18} and its final integers 15
                    // and 30.
                    ComplexAnimSet curiouslookAnim = new ComplexAnimSet(1,
                                                              20,
                                                              new Rectangle(727, 263, 18, 20),
                                                              true,
                                                              curiouslook,
                                                              smallpinsoffset,
                                                              15,
                                                              30);

                    curiouslookAnim.SecondaryDec = Shell;
                    curiouslookAnim.SecondaryOffsets = new Vector2[curiouslookAnim.Frames];
                    curiouslookAnim.SecondaryOffsets[0] = smallpinsoffset + new Vector2(0,16);

                    complexanimator.AddAnim(curiouslookAnim);


                    // (-31, -3) shifts the 50 by 69 eating cells. The eater offsets below also add
                    // (-3, 0), so each listed pair is effectively moved by (-34, -3).
                    Vector2 largeeaterpackoffset = new Vector2(-31, -3);
                    List<int> largeeatershell = new List<int>();
                    largeeatershell.Add(22);
                    // Row 306 is 239 + 66 + 1, the row beneath the second body row. The 13 cells
                    // at a pitch of 51 end at 13 * 51 = 663.
                    ComplexAnimSet eatershellAnim = new ComplexAnimSet(13,
                                                              21,
                                                              new Rectangle(0, 306, 50, 69),
                                                              false,
                                                              largeeatershell,
                                                              largeeaterpackoffset,
                                                              1,
                                                              5);

                    eatershellAnim.SecondaryDec = Shell;
                    eatershellAnim.SecondaryOffsets = new Vector2[eatershellAnim.Frames];
                    // The first frame resolves to (-34 + 35, -3 + 14) = (1, 11). Over the 13
                    // frames the shell moves left and down to (-23, 56) at index 12, with its
                    // largest steps in the last four frames.
                    eatershellAnim.SecondaryOffsets[0] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(35,14);
                    eatershellAnim.SecondaryOffsets[1] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(34,18);
                    eatershellAnim.SecondaryOffsets[2] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(31,21);
                    eatershellAnim.SecondaryOffsets[3] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(29,24);
                    eatershellAnim.SecondaryOffsets[4] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(29,26);
                    eatershellAnim.SecondaryOffsets[5] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(28,16);
                    eatershellAnim.SecondaryOffsets[6] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(25,9);
                    eatershellAnim.SecondaryOffsets[7] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(22,12);
                    eatershellAnim.SecondaryOffsets[8] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(18,16);
                    eatershellAnim.SecondaryOffsets[9] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(14,27);
                    eatershellAnim.SecondaryOffsets[10] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(11,43);
                    eatershellAnim.SecondaryOffsets[11] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(10,55);
                    eatershellAnim.SecondaryOffsets[12] = largeeaterpackoffset + new Vector2(-3,0) + new Vector2(11,59);

                    complexanimator.AddAnim(eatershellAnim);     


                    List<int> largepinsnoground = new List<int>();
                    largepinsnoground.Add(23);
                    // x 663 = 13 * 51, after the thirteen eating cells. No SecondaryDec or
                    // SecondaryOffsets are set on this set.
                    ComplexAnimSet largepinsnogroundAnim = new ComplexAnimSet(3,
                                                              22,
                                                              new Rectangle(663, 306, 50, 69),
                                                              false,
                                                              largepinsnoground,
                                                              largeeaterpackoffset,
                                                              1,
                                                              5);

                    complexanimator.AddAnim(largepinsnogroundAnim);

                    List<int> blinklargepins = new List<int>();
                    blinklargepins.Add(0);
                    // The rectangle is only 1 by 1 pixel at the start of the large-pincer cells,
                    // and this is the one crab set whose int list holds 0. Like the set above, it
                    // has no shell attached. Its final integers are 15 and 35.
                    ComplexAnimSet bllpAnim = new ComplexAnimSet(1,
                                                              23,
                                                              new Rectangle(663, 306, 1, 1),
                                                              true,
                                                              blinklargepins,
                                                              largeeaterpackoffset,
                                                              15,
                                                              35);

                    complexanimator.AddAnim(bllpAnim);

                    // The crab returns draw as (0, 172, 63, 66), with Frames 22 and the freshly
                    // built pack.
                    break;

                // This case supplies only a 1 by 1 placeholder rectangle on PetSheet with one
                // frame and the crab's base offset. The real shell rectangles and offsets are
                // assigned afterwards by HermitCrab.SetShell.
                case DecorationName.HermitCrabShell:
                    draw = new Rectangle(420, 240, 1,1);
                    Offset = new Vector2(0 + 19, 0 + 23);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 1f;

                    texturetouse = AssetContainer.PetSheet;
                    break;

                // The Iceburg cases share one parameter set: fixed 0.25 frame rate, 3 frames, 1 to
                // 2 loops and 0.5 to 1 pause. They differ only in rectangle and offset, and all
                // keep both flags false.
                case DecorationName.IceburgBack:
                    draw = new Rectangle(709, 631, 103,126);
                    // (-209, 10) puts this piece furthest left of the Iceburg group; the others
                    // range from x -135 to +137.
                    Offset = new Vector2(0 - 209, 0 + 10);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 1f;
                    break;
                case DecorationName.Iceburg1:
                    draw = new Rectangle(545, 891, 59, 37);
                    Offset = new Vector2(0 + 75, 0 - 20);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 1f;
                    break;
                case DecorationName.Iceburg2:
                    draw = new Rectangle(845,984, 34, 18);
                    Offset = new Vector2(0 + 137, 0 + 17);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 1f;
                    break;
                case DecorationName.Iceburg3:
                    draw = new Rectangle(845, 1003, 36, 21);
                    Offset = new Vector2(0 + 40, 0 + 43);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 1f;
                    break;
                case DecorationName.Iceburg4:
                    draw = new Rectangle(725, 890, 71, 38);
                    Offset = new Vector2(0 - 135, 0 + 33);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 1f;
                    break;

                // The two coral cases are single-frame wide strips (427 and 288 pixels) that share
                // the Iceburg timing values, which have no visible effect with only one frame.
                case DecorationName.CoralsFront:
                    draw = new Rectangle(593, 814, 427, 75);
                    Offset = new Vector2(0 - 220, 0 + 80);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 1f;
                    break;
                case DecorationName.CoralsMid:
                    draw = new Rectangle(732, 758, 288, 55);
                    Offset = new Vector2(0 - 38, 0 + 60);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 1f;
                    break;
                // The first case in the table to set both placement flags; it is a 266 by 9 strip
                // with one frame.
                case DecorationName.BlueMoutains:
                    draw = new Rectangle(198, 13, 266, 9);
                    Offset = new Vector2(0 + 125, 0 + 8);
                    FrameRateMin = 0.25f;
                    FrameRateMax = 0.25f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 1f;
                    IsForWaterHorizon = true;
                    IsBehindIsland = true;
                    break;
                // Seven frames at a random rate between 0.1 and 0.2, with pauses of 0 to 0.2. Its
                // flags stay false.
                case DecorationName.SmallBoat:
                    draw = new Rectangle(258, 526, 66, 39);
                    Offset = new Vector2(0 + 31, 0 + 11);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 7;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    break;
                // The swamp cases share the 0.1 to 0.2 rate and 0 to 0.2 pause. All but
                // SwampFrontLeafLeft set both flags, and the three tree and ripple cases also set
                // FramesPerRow to 1.
                case DecorationName.SwampBack:
                    draw = new Rectangle(571, 341, 453, 159);
                    Offset = new Vector2(0 + 215, 0 + 170);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;
                case DecorationName.SwampForest:
                    // This rectangle starts at (512, 40), the same corner as SwampTreeColourDark,
                    // but it is 300 pixels tall instead of 40.
                    draw = new Rectangle(512, 40, 512, 300);
                    Offset = new Vector2(0 + 256, 0 + 212);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;
                case DecorationName.SwampHangingOvergrowth:
                    draw = new Rectangle(0, 277, 512, 55);
                    Offset = new Vector2(0 + 256, 0 + 222);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;
                // The flags differ from the other swamp pieces: IsForWaterHorizon is true while
                // IsBehindIsland stays at its reset value of false.
                case DecorationName.SwampFrontLeafLeft:
                    draw = new Rectangle(629, 700, 79,65);
                    Offset = new Vector2(0 + 130, 0 + 215);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsForWaterHorizon = true;
                    break;
                    
                // Three frames with FramesPerRow set to 1, where every other multi-frame case
                // leaves it at 0. Its pause range reaches 0.8.
                case DecorationName.SwampForestWaterRipples:
                    draw = new Rectangle(0, 40, 512, 78);
                    Offset = new Vector2(0 + 256, 0 + -12);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.8f;
                    IsBehindIsland = true;
                    FramesPerRow = 1;
                    IsForWaterHorizon = true;
                    break;

                case DecorationName.SwampTreeColour:
                    draw = new Rectangle(512, 501, 512, 24);
                    Offset = new Vector2(0 + 256, 0 + 246);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    FramesPerRow = 1;
                    IsForWaterHorizon = true;
                    break;

                case DecorationName.SwampTreeColourDark:
                    draw = new Rectangle(512, 40, 512, 40);
                    Offset = new Vector2(0 + 256, 0 + 248);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    FramesPerRow = 1;
                    IsForWaterHorizon = true;
                    break;


                // The x coordinate 1376 and the 514 by 214 size put this strip on the part of
                // EnvironmentOne that WinnersIslandSun and WinnersIslandHorizon also use.
                case DecorationName.KiribatiStars:
                    draw = new Rectangle(1376, 168, 514, 214);
                    Offset = new Vector2(0 + 256, 0 + 200);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    FramesPerRow = 1;
                    IsForWaterHorizon = true;
                    break;


                // The five far-roof cases that follow are tiny single-frame pieces taken from the
                // 1960s rows of the sheet. Each sets both flags and FramesPerRow 1, like the swamp
                // trees.
                case DecorationName.KiribatiFarRoofLong:
                    draw = new Rectangle(182, 1969, 32, 12);
                    Offset = new Vector2(0 + -20, 0 + -7);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    FramesPerRow = 1;
                    IsForWaterHorizon = true;
                    break;

                case DecorationName.KiribatiFarRoofShort:
                    draw = new Rectangle(158, 1969, 23, 12);
                    Offset = new Vector2(0 + 125, 0 + -1);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    FramesPerRow = 1;
                    IsForWaterHorizon = true;
                    break;

                case DecorationName.KiribatiFarRoofTriangle:
                    draw = new Rectangle(145, 1964, 13, 7);
                    Offset = new Vector2(0 + 70, 0 + 2);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    FramesPerRow = 1;
                    IsForWaterHorizon = true;
                    break;



                case DecorationName.KiribatiFarFarRoofLong:
                    draw = new Rectangle(129, 1972, 26, 9);
                    Offset = new Vector2(0 + -3, 0 + 3);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    FramesPerRow = 1;
                    IsForWaterHorizon = true;
                    break;

                case DecorationName.KiribatiFarFarRoofNormal:
                    draw = new Rectangle(129, 1965, 15, 6);
                    Offset = new Vector2(0 + -77, 0 + 1);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = true;
                    FramesPerRow = 1;
                    IsForWaterHorizon = true;
                    break;


                // The three Kiribati wave cases use 3 frames at 0.2 to 0.3. They restate both
                // flags as false, which matches the reset values at the top.
                case DecorationName.KiribatiBackHouseWave:
                    draw = new Rectangle(178, 1962, 31, 5);
                    Offset = new Vector2(0 + -115, 0 + -23);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.KiribatiMainHouseWave:
                    draw = new Rectangle(274, 1960, 34, 7);
                    Offset = new Vector2(0 + -81, 0 + -11);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;

                // A single-frame roof drawn with both flags false, at offset (22, 42).
                case DecorationName.KiribatiFrontHouseRoof:
                    draw = new Rectangle(395, 1978, 60, 70);
                    Offset = new Vector2(0 + 22, 0 + 42);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.KiribatiFrontHouseWave:
                    draw = new Rectangle(215, 1968, 67, 10);
                    Offset = new Vector2(0 + 20, 0 + 20);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                // The tree cases use 4 frames (the back tree uses 1) with a 0.2 to 1 pause. The
                // front tree keeps both flags false, while the mid and back trees set both.
                case DecorationName.KiribatiFrontTree:
                    draw = new Rectangle(456, 1981, 78, 67);
                    Offset = new Vector2(0 + -135, 0 + 54);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 4;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.KiribatiMidTree:
                    draw = new Rectangle(456, 1933, 70, 47);
                    Offset = new Vector2(0 + -94, 0 + 5);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 4;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;


                case DecorationName.KiribatiBackTree:
                    draw = new Rectangle(129, 1923, 48, 40);
                    Offset = new Vector2(0 + 170, 0 + 11);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;


                // The two front poles and the back pole use 3 frames with the tree timings; they
                // are narrow 6 to 11 pixel strips with both flags false.
                case DecorationName.KiribatiFrontPole1:
                    draw = new Rectangle(326, 1983, 11,65);
                    Offset = new Vector2(0 + 70, 0 + 43);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.KiribatiFrontPole2:
                    draw = new Rectangle(362, 1983, 10, 65);
                    Offset = new Vector2(0 + 87, 0 + 48);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break; 

                case DecorationName.KiribatiBackPole:
                    draw = new Rectangle(740,1925, 6, 55);
                    Offset = new Vector2(0 + -87, 0 + -6);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break; 


                // The Viking cases keep the 0.2 to 0.3 rate for rocks, waves and the cave. Only
                // the two far rocks set both flags; every other Viking case has both false.
                case DecorationName.VikingIslandFarRockSmall:
                    draw = new Rectangle(238, 1914, 42,37);
                    Offset = new Vector2(0+110, 0+37);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;


                case DecorationName.VikingIslandFarRockBig:
                    draw = new Rectangle(178, 1907, 59,44);
                    Offset = new Vector2(0+-124, 0+44);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;


                case DecorationName.VikingIslandFrontRockLeft:
                    draw = new Rectangle(772, 1948, 173, 100);
                    Offset = new Vector2(0+-232, 0+70);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.VikingIslandFrontRockRight:
                    draw = new Rectangle(761, 1852, 115,95);
                    Offset = new Vector2(0+140, 0+35);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.2f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;

                // The wave cases below use 5 or 6 frames with short 0.1 to 0.2 pauses. Their
                // rectangles sit on rows 1278, 1298 and 1952 of the sheet.
                case DecorationName.VikingIslandFrontRockRightWave:
                    draw = new Rectangle(0, 1298, 106, 7);
                    Offset = new Vector2(0+149, 0+38);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.1f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.VikingIslandMainWaveMid:
                    draw = new Rectangle(0, 1278, 57, 7);
                    Offset = new Vector2(0 + 1, 0 + -5);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 6;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.1f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.VikingIslandMainWaveRight:
                    draw = new Rectangle(178, 1952, 47, 7);
                    Offset = new Vector2(0+65, 0+19);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.1f;
                    MaxPauseForPausyAnimation = 0.2f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.VikingIslandCave:
                    draw = new Rectangle(281, 1919, 28, 32);
                    Offset = new Vector2(0+21, 0+-25);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.1f;
                    MaxPauseForPausyAnimation = 0.3f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                // Eleven frames, the longest animation among the cases that have no complex pack.
                case DecorationName.VikingIslandBucketInWater:
                    draw = new Rectangle(260,1499,38,48);
                    Offset = new Vector2(0+27, 0+17);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.2f;
                    Frames = 11;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.1f;
                    MaxPauseForPausyAnimation = 0.5f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                // Both pause bounds are 0, so with the pause sampled from that range the five
                // frames loop with no gap.
                case DecorationName.VikingIslandWindMill:
                    draw = new Rectangle(368, 1935, 15, 16);
                    Offset = new Vector2(0+102, 0+-100);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.0f;
                    MaxPauseForPausyAnimation = 0.0f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                // The only case with a loop maximum of 3; its pauses range from 1 to 3.
                case DecorationName.VikingIslandDrapedCloth:
                    draw = new Rectangle(877,1861, 16, 45);
                    Offset = new Vector2(0 + 16, 0 + -50);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 3;
                    MinPauseForPausyAnimation = 1f;
                    MaxPauseForPausyAnimation = 3f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                // The rope cases use 5 frames with long pause ranges of up to 3 or 4, at offsets
                // far above the base (y between -34 and -102).
                case DecorationName.VikingIslandLeftStickRope1:
                    draw = new Rectangle(0, 1239, 10, 38);
                    Offset = new Vector2(0 + -69, 0 + -78);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.25f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 3f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.VikingIslandLeftStickRope2:
                    draw = new Rectangle(368, 1922, 8, 12);
                    Offset = new Vector2(0 + -64, 0 + -102);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 1f;
                    MaxPauseForPausyAnimation = 4f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.VikingIslandRightStickRope1:
                    draw = new Rectangle(421, 1965, 6, 12);
                    Offset = new Vector2(0 + 93, 0 + -54);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 1f;
                    MaxPauseForPausyAnimation = 4f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.VikingIslandRightStickRope2:
                    draw = new Rectangle(877, 1907, 10, 40);
                    Offset = new Vector2(0 + 100, 0 + -34);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.25f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 3f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.VikingIslandRightStickRope3:
                    draw = new Rectangle(129, 1895, 7, 27);
                    Offset = new Vector2(0 + 110, 0 + -57);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 3f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;





                // The offset is written as a plain literal (-62, 126) instead of the 0-plus form
                // used elsewhere. Both flags are set.
                case DecorationName.TreasureIslandFarawayIsland:
                    draw = new Rectangle(255, 1787, 156,126);
                    Offset = new Vector2(-62, 126);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 3f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;


                // At 335 by 322 this is the largest single rectangle in the table; it uses one
                // frame and both flags.
                case DecorationName.TreasureIslandGiantCliff:
                    draw = new Rectangle(689,1529, 335, 322);
                    Offset = new Vector2(0+230, 0+249);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 3f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;


                // The ripple cases use 3 frames at 0.2 to 0.3 with a 0 to 0.3 pause. This one sets
                // both flags, unlike the ship and broken-wood ripples.
                case DecorationName.TreasureIslandGiantCliffWaterRipples:
                    draw = new Rectangle(55, 1239, 201, 19);
                    Offset = new Vector2(0+225, 0+-3);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.3f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.3f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;


                // IsBehindIsland is true while IsForWaterHorizon is false here, the reverse of the
                // SwampFrontLeafLeft pairing.
                case DecorationName.TreasureIslandRippedSail:
                    draw = new Rectangle(263, 1345, 126,134);
                    Offset = new Vector2(0+88, 0+-58);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 6;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 3f;
                    IsBehindIsland = true;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.TreasureIslandBrokenWood:
                    draw = new Rectangle(335, 1668, 76,118);
                    Offset = new Vector2(0+27, 0+45);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 1;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.5f;
                    MaxPauseForPausyAnimation = 3f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                // Five frames with zero pause, like the windmill.
                case DecorationName.TreasureIslandPirateFlag:
                    draw = new Rectangle(359, 1555, 65,52);
                    Offset = new Vector2(0+40, 0+-21);
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.15f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0.0f;
                    MaxPauseForPausyAnimation = 0.0f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;


                case DecorationName.TreasureIslandShipWaterRipples:
                    draw = new Rectangle(348, 1278, 56, 5);
                    Offset = new Vector2(0+112, 0+-19);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.25f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.3f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;

                case DecorationName.TreasureIslandBrokenWoodWaterRipples:
                    draw = new Rectangle(0, 1345, 35, 9);
                    Offset = new Vector2(0+59, 0+17);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.25f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.3f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;
                // The Erics cases reassign EnvironmentOne, matching the default from the top.
                // Except for the front boat and its ripples, they set neither the frame-rate nor
                // the loop and pause values: the loop and pause values stay at 0 from the reset,
                // and the frame rates keep the caller's incoming values.
                case DecorationName.EricsIslandBackMountainsLeft:
                    texturetouse = AssetContainer.EnvironmentOne;
                    // The left and right mountain cases share this exact rectangle and differ only
                    // in offset, (290, 37) versus (-75, 37).
                    draw = new Rectangle(394,568, 369, 37);
                    Offset = new Vector2(290, 37);
                    Frames = 1;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;
                case DecorationName.EricsIslandBackMountainsRight:
                    texturetouse = AssetContainer.EnvironmentOne;
                    draw = new Rectangle(394, 568, 369, 37);
                    Offset = new Vector2(-75, 37);
                    Frames = 1;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;
                case DecorationName.EricsIslandSmallBoat:
                    texturetouse = AssetContainer.EnvironmentOne;
                    draw = new Rectangle(272, 333, 14, 7);
                    Offset = new Vector2(-110, 7);
                    Frames = 1;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;
                case DecorationName.EricsIslandSmallCoupleBoats:
                    texturetouse = AssetContainer.EnvironmentOne;
                    draw = new Rectangle(223,901, 34, 9);
                    Offset = new Vector2(85, 9);
                    Frames = 1;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;
                // The front boat and its ripples are the two Erics cases with full animation
                // timing: 5 and 3 frames at 0.2 to 0.25, both flags false.
                case DecorationName.EricsIslandFrontBoat:
                    texturetouse = AssetContainer.EnvironmentOne;
                    draw = new Rectangle(136,341, 86, 118);
                    Offset = new Vector2(33, 15);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.25f;
                    Frames = 5;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 1f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;
                case DecorationName.EricsIslandFrontBoatRipples:
                    texturetouse = AssetContainer.EnvironmentOne;
                    draw = new Rectangle(287,333, 74, 5);
                    Offset = new Vector2(41, 17);
                    FrameRateMin = 0.2f;
                    FrameRateMax = 0.25f;
                    Frames = 3;
                    MinLoopsForPausyAnimation = 1;
                    MaxLoopsForPausyAnimation = 2;
                    MinPauseForPausyAnimation = 0f;
                    MaxPauseForPausyAnimation = 0.3f;
                    IsBehindIsland = false;
                    IsForWaterHorizon = false;
                    break;



                // The stars and moon are single-frame pieces placed high, at y offsets 185 and
                // 200, with both flags set.
                case DecorationName.EricsIslandStars:
                    texturetouse = AssetContainer.EnvironmentOne;
                    draw = new Rectangle(529,606, 174,67);
                    Offset = new Vector2(100, 185);
                    Frames = 1;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;




                case DecorationName.EricsIslandMoon:
                    texturetouse = AssetContainer.EnvironmentOne;
                    draw = new Rectangle(941,890, 38,38);
                    Offset = new Vector2(90, 200);
                    Frames = 1;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;


                // IsForWaterHorizon is true while IsBehindIsland is false. This case, like the
                // horizon below, sets no frame-rate or loop values.
                case DecorationName.WinnersIslandSun:
                    texturetouse = AssetContainer.EnvironmentOne;
                    draw = new Rectangle(1376, 0, 135,149);
                    Offset = new Vector2(-15, 250);
                    Frames = 1;
                    IsBehindIsland = false;
                    IsForWaterHorizon = true;
                    break;


                case DecorationName.WinnersIslandHorizon:
                    texturetouse = AssetContainer.EnvironmentOne;
                    // A 570 by 13 strip, the widest rectangle in the table.
                    draw = new Rectangle(1478, 154, 570, 13);
                    Offset = new Vector2(250,12);
                    Frames = 1;
                    IsBehindIsland = true;
                    IsForWaterHorizon = true;
                    break;

            }

            // Returns the rectangle of the matched case, or the 100 by 100 fallback. All other
            // results reach the caller only through the ref parameters.
            return draw;
        }

        #endregion
        #region HermitCrabData

        /// <summary>
        /// Contains all data for the various different hermit crab shells
        /// </summary>
        internal static class HermitCrab
        {
            #region fields
            /// <summary>
            /// Shell and SideShell are built once for the HermitCrabShell name and then retargeted
            /// by SetShell. The HermitCrab draw case reads them after calling SetRandomShell.
            /// </summary>
            internal static Decoration Shell = new Decoration(DecorationName.HermitCrabShell);
            internal static Decoration SideShell = new Decoration(DecorationName.HermitCrabShell);

            /// <summary>
            /// The four arrays are parallel: index i in Shells, SideShells, ShellOffsets and
            /// SideShellOffsets describes the same shell variant. Each holds five entries, so an
            /// entry added to one must be added to all four at the same index.
            /// </summary>
            static Rectangle[] Shells = { new Rectangle(510, 287, 13,9),//contious
                                     new Rectangle(452, 287, 16,12),//square
                                     new Rectangle(470, 287, 19,14),//fat cone 
                                     new Rectangle(490, 287, 19,14),//fat cone extra pincers
                                     new Rectangle(602, 287, 16, 12)};

            /// <summary>
            /// The side-view rectangles are 13 to 16 pixels square-ish cells on the same row 287 as
            /// the front shells.
            /// </summary>
            static Rectangle[] SideShells = { new Rectangle(524, 287, 13,13),//contious
                                     new Rectangle(538, 287, 15,15),//square
                                     new Rectangle(570, 287, 15, 16),//fat cone 
                                     new Rectangle(554, 287, 15,15),//fat cone extra pincers
                                     new Rectangle(586, 287, 15, 15)};

            /// <summary>
            /// The y offsets between -51 and -55 lift the front-view shell above its anchor; x
            /// stays between 20 and 22.
            /// </summary>
            static Vector2[] ShellOffsets = { new Vector2(22, -51),//contious
                                     new Vector2(21, -55),//square
                                     new Vector2(20, -54),//fat cone 
                                     new Vector2(21, -54),//fat cone extra pincers
                                     new Vector2(22, -54)};

            /// <summary>
            /// The side-shell offsets stay within 18 to 19 in x and -54 to -56 in y.
            /// </summary>
            static Vector2[] SideShellOffsets = { new Vector2(18, -55),//contious
                                     new Vector2(18, -56),//square
                                     new Vector2(18, -54),//fat cone 
                                     new Vector2(19, -55),//fat cone extra pincers
                                     new Vector2(19, -55)};
            #endregion

            #region methods

            /// <summary>
            /// Sets the shell and associated data
            /// </summary>
            /// <param name="ShellIndex">index where 0 = contious, 1 = square, 2 = fat cone, 3 = fat cone extra pincers</param>
            internal static void SetShell(int ShellIndex)
            {
                // Valid indices are 0 to 4, one per entry in the arrays; anything outside that
                // range makes the first array read throw IndexOutOfRangeException before any field
                // has changed. The two decorations are updated together so that the front and side
                // views always show the same variant.
                Shell.DrawRect = Shells[ShellIndex];
                Shell.BaseOffset = ShellOffsets[ShellIndex];
                SideShell.DrawRect = SideShells[ShellIndex];
                SideShell.BaseOffset = SideShellOffsets[ShellIndex];
            }

            /// <summary>
            /// chooses one of hermit crabs shells at random and sets it
            /// </summary>
            internal static void SetRandomShell()
            {
                // The upper bound comes from Shells.Length, so the other three arrays need at
                // least as many entries as Shells for SetShell to stay in range. Because the
                // HermitCrab draw case calls this each time, each request for crab data can change
                // the shell.
                SetShell(Game1.Rnd.Next(0, Shells.Length));
            }
            #endregion
        }
        #endregion
    }
}
