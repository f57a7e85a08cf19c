/*
 * Builds one cell in a grid of fish-set entries: a coloured frame, a collection icon, the set's
 * text, an optional friend portrait, a ready-to-trade exclaim and, during one tutorial, a pointer
 * arrow. Each cell waits out a spawn delay before it accepts taps or draws, then passes taps to
 * its frame and reports whether the entry was opened. The static GetStartPosition turns an array
 * position into a grid cell centred on the reference screen width, and also serves callers that
 * need only the position. SetPositionsOnRotate adds the vertical base and sizes the parts for the
 * orientation.
 */
using DesertIslandFishing;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.HeroSelection.FriendsList.Individual;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Buttons;
using SEngine.Localization;
using SEngine.Rendering;

namespace DesertIslandFishing.Journal.Entries.SetEntry
{
    class SetEntryButton
    {
        SetEntryFrame setentryframe;
        SetCollectionIcon setcollectionicon;
        public Vector2 vLocation;
        SetEntrytext setentrytext;
        public FishSetCategory fishset;
        int XIndex;
        int YIndex;
        /// <summary>
        /// Counts down from the value given to SetSpawnDelay; while it is above zero the button is
        /// neither tappable nor drawn.
        /// </summary>
        float DelayTimer;
        int ArrayPosition;
        float bottom;
        Friend_Portrait friend_portrait;
        Vector2 OffsetForPortrait;
        /// <summary>
        /// The exclaim icon is shared by every entry, and each entry updates it every frame.
        /// </summary>
        static BasicFlashingExclaim exclaimIcon;
        Vector2 ThisExclaimOffset;
        Vector2 ArrowPos;
        bool UseExclaim = false;
        bool ControllerSelected;
        TutorialArrow tutorialarrow;
        public bool MouseOver;
        public SetEntryButton(int _XIndex, int _YIndex, float YBase, FishSetCategory _fishset, Player player,
            int _ArrayPosition, Hero_Or_FriendName heroForMiniIcon)
        {
            ArrayPosition = _ArrayPosition;
            XIndex = _XIndex;
            YIndex = _YIndex;
            fishset = _fishset;
            MouseOver= false;

            setentryframe = new SetEntryFrame();
            masterFishCategory masterCategory = FishCategories.GetMasterCategoryFromFishCategory(_fishset);
            setentryframe.SetColourForSet(masterCategory);
            setentrytext = new SetEntrytext(fishset, player);

            DelayTimer = 0f;
            setcollectionicon = new SetCollectionIcon(player, _fishset, masterCategory);
            if (heroForMiniIcon != Hero_Or_FriendName.None)
            {
               this.friend_portrait = new Friend_Portrait(heroForMiniIcon);
            }
           
            if(exclaimIcon == null)
            {
                exclaimIcon = new BasicFlashingExclaim();
            }
            // Whether to show the exclaim is decided once, at construction, from the icon's trade
            // readiness.
            if(setcollectionicon.IsRedyToTrade())
            {
                this.UseExclaim = true;
            }
            // The arrow exists only if this tutorial is active when the button is built.
            if(TutorialManager.activeTutorial == TutorialType.LevelUp_SetComplete)
            {
                tutorialarrow = new TutorialArrow(false, false);
            }
        }
        public void SetSpawnDelay(float Delay)
        {
            DelayTimer = Delay;
        }
        public void SetControllerSelected(bool Selected)
        {
            ControllerSelected = Selected;
        }
        public bool UpdateSetEntryButton(Vector2 Offset, Player player, float DeltaTime, bool IsCurrentlyDraggingScreen,
            out bool NewMouseOver)
        {
            NewMouseOver = false;
            bool opened = false;
            if(DelayTimer >0f)
            {
                DelayTimer -= DeltaTime;
            }
            else
            {
                // The frame runs the tap, controller and hover tests and writes the hover state
                // back into MouseOver; the caller gets that value through NewMouseOver.
                opened = setentryframe.CheckTaps(player, Offset, vLocation, 
                    ControllerSelected,ref MouseOver, IsCurrentlyDraggingScreen);
                NewMouseOver = MouseOver;
                setentrytext.UpdateSetEntrytext(DeltaTime);
            }
            if(tutorialarrow != null)
            {
                tutorialarrow.UpdateTutorialArrow(DeltaTime);
            }
            exclaimIcon.UpdateBasicFlashingExclaim(this.DelayTimer);
            return opened;
        }
        public void DrawSetEntryButton(Vector2 Offset)
        {
             if(DelayTimer >0f)
            {
                return;
            }
            // The frame is highlighted for either a controller selection or a hover.
            setentryframe.DrawSetEntryFrame(Offset + vLocation, ControllerSelected || MouseOver);
            setcollectionicon.DrawSetCollectionIcon(Offset + vLocation);
            setentrytext.DrawSetEntrytext(Offset + vLocation);

            if(friend_portrait != null)
            {
                this.friend_portrait.DrawFriend_Portrait(Offset + vLocation + OffsetForPortrait);
            }
            if(UseExclaim)
            {
                exclaimIcon.DrawExclaimIcon(Offset + vLocation + ThisExclaimOffset);
            }
            if(tutorialarrow != null)
            {
                tutorialarrow.DrawTutorialArrow(Offset + vLocation + ArrowPos, false);
            }
        }
        /// <summary>
        /// The order matters. The frame is sized first because its scale drives the grid position.
        /// The vertical base, plus space for the buttons above, is added only after
        /// GetStartPosition has set Y relative to zero.
        /// </summary>
        public void SetPositionsOnRotate(float YBase, float ScaleMult, Vector2 buttonScale, out int TotalColumns)
        {
            setentryframe.SetPositionsOnRotate(ScaleMult, true);
            Vector2 FrameScale = setentryframe.GetFrameScale();

            GetStartPosition(ArrayPosition, FrameScale, ref vLocation, out TotalColumns);


            float ExtraForButtons = GetExtreBitForButtons(buttonScale);
            // Both orientations add the same offset.
            if (Orientation.IsLandscape)
            {
                vLocation.Y += YBase + ExtraForButtons;
            }
            else
            {

                vLocation.Y += YBase + ExtraForButtons;
            }

            setentrytext.SetPositionsOnRotate(ScaleMult);

            if (friend_portrait != null)
            {
                this.friend_portrait.SetPositionsOnRotate();
                this.friend_portrait.DrawOrigin = new Vector2(0f,friend_portrait.DrawRect.Height);
                // The portrait is drawn from its bottom-left origin, offset to the left of the
                // cell centre. In landscape, X becomes -95 + 3 × (ratio - 1) before the whole
                // offset is scaled, so with a ratio of 1 it stays -95.
                this.OffsetForPortrait = new Vector2(-95f, OrientationMath.GetVerticalBetweenObjects(84f));
                if(Orientation.IsLandscape)
                {
                    float x = 3f;
                    OffsetForPortrait.X -= x;
                    OffsetForPortrait.X += x * Sengine.ScreenRatioUpwardsMultiplier.Y;
                    OffsetForPortrait *= FlagSettings.ScaleFactorForSteam;
                }
                else
                {
                    float x = -139f;
                    float y = 69.8f;
                    y *= Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                    this.OffsetForPortrait = new Vector2(x, y);
                }
            }
            if (Orientation.IsLandscape)
            {
                ThisExclaimOffset = new Vector2(80f, -80f * Sengine.ScreenRatioUpwardsMultiplier.Y) * FlagSettings.ScaleFactorForSteam;
            }
            else
            {
                ThisExclaimOffset = new Vector2(125f, -70f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);

            }
            if(tutorialarrow != null)
            {
                this.tutorialarrow.SetPositionsOnRotate(4f);
                ArrowPos = new Vector2(0f, - OrientationMath.GetVerticalBetweenObjects(100f));
            }
            exclaimIcon.SetPositionsOnRotate();
        }
        /// <summary>
        /// In landscape the gap is the button height plus 30, so buttons 40 high give 70. In
        /// portrait it is 70 times the portrait multiplier, and buttonScale is ignored.
        /// </summary>
        internal static float GetExtreBitForButtons(Vector2 buttonScale)
        {
            float ETrabit = buttonScale.Y + 30f;
            if (!Orientation.IsLandscape)
            {
                ETrabit = 70f * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            return ETrabit;
        }

        internal static void GetStartPosition(int ArrayPosition,Vector2 frameScale,ref Vector2 vLocation,
            bool IsForTradeSummary = false, int ScaleMultX10 = 10)
        {
            GetStartPosition(ArrayPosition, frameScale, ref vLocation, out int Temp, IsForTradeSummary, ScaleMultX10);
        }
        /// <summary>
        /// Returns location and Total Columns per row
        /// </summary>
        /// <param name="ArrayPosition"></param>
        /// <param name="frameScale"></param>
        /// <param name="vLocation"></param>
        /// <param name="TotalColumns"></param>
        internal static void GetStartPosition(int ArrayPosition, Vector2 frameScale, ref Vector2 vLocation, out int TotalColumns,
            bool IsForTradeSummary = false, int ScaleMultX10 = 10)
        {
            // Columns start at 4, or 8 at half scale. Landscape replaces this with as many frames
            // plus 15-unit gaps as fit in 867.5 plus one gap, and portrait replaces it with 3, or
            // 6 at half scale. For example, with a Steam scale of 1 and frames 200 wide, landscape
            // gets (867.5 + 15) / 215 = 4.1, so 4 columns.
            int Columns = 4;
            float h = frameScale.Y;
            float w = frameScale.X;
            if (ScaleMultX10 == 5)
            {
                Columns = 8;
            }
            if (Orientation.IsLandscape)
            {
                Columns = (int)((867.5f + 15f * FlagSettings.ScaleFactorForSteam) / (w + 15f * FlagSettings.ScaleFactorForSteam));
            }
            int XValue = ArrayPosition % Columns;
            int YValue = ArrayPosition / Columns;
            if (!Orientation.IsLandscape)
            {
                Columns = 3;
                if (ScaleMultX10 == 5)
                {
                    Columns = 6;
                }
                XValue = ArrayPosition % Columns;
                YValue = ArrayPosition / Columns;
            }
            TotalColumns = Columns;
            if (Orientation.IsLandscape)
            {
                // The column offset uses the integer division (Columns - 1) / 2, which centres odd
                // column counts exactly. For even counts it leaves the row half a cell to the
                // right, and the shift below removes that. With 4 columns, w of 200 and a gap of
                // 15, the raw offsets -215, 0, 215 and 430 become -322.5, -107.5, 107.5 and 322.5.
                vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f + (XValue - (Columns - 1) / 2) * (w + 15f*FlagSettings.ScaleFactorForSteam),
                    YValue * (h + 15f ));
            }
            else
            {
                vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f + (XValue - (Columns - 1) / 2) * (w + 15f ),
                    YValue * (h + 15f ));
            }
            // Y is moved down by half a frame plus part of a gap, so vLocation ends up at the cell
            // centre. Landscape adds a full scaled gap, and both portrait paths add half a gap.
            if (Orientation.IsLandscape || ScaleMultX10 != 10)
            {
                if (Orientation.IsLandscape)
                {
                    if (Columns % 2 == 0)
                    {
                        vLocation.X -= w * 0.5f + 7.5f * FlagSettings.ScaleFactorForSteam;
                    }

                    vLocation.Y += h * 0.5f + 15f * FlagSettings.ScaleFactorForSteam;
                }
                else
                {
                    if (Columns % 2 == 0)
                    {
                        vLocation.X -= w * 0.5f + 7.5f;
                    }

                    vLocation.Y += h * 0.5f + 7.5f;
                }
            }
            else
            {
                if(!Orientation.IsLandscape)
                {
                    if (Columns % 2 == 0)
                    {
                        vLocation.X -= w * 0.5f + 7.5f;
                    }
                    vLocation.Y += h * 0.5f + 7.5f ;
                }
            }
            
        }
        /// <summary>
        /// Returns the frame's lower edge, worked out from its centre. It also repositions the
        /// collection icon, which SetPositionsOnRotate doesn't do, so the icon is placed only when
        /// GetBottom runs.
        /// </summary>
        public float GetBottom()
        {
            Vector2 FrameScale = setentryframe.GetFrameScale();
            bottom = vLocation.Y + FrameScale.Y * 0.5f;
            this.setcollectionicon.SetPositionsOnRotate();
            return bottom;
        }
    }
}
