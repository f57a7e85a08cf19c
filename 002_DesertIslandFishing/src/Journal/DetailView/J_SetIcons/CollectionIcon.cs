/*
 * Shows one journal grid cell for a fish, empty slot or buy slot. The cell draws a frame, info
 * text, an optional mini radar and the fish image. An owner builds it, calls
 * `SetPositionsOnRotate` to place it in the grid, and optionally gives it a spawn delay. Each
 * frame the owner calls `UpdateCollectionIcon` for taps, then `DrawCollectionIcon`. While
 * `DelayTimer` is positive the cell neither reacts nor draws, which makes the grid appear one cell
 * at a time. `CheckDelay` runs once across all cells to drop the waiting time of cells scrolled
 * above the screen.
 */
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.Journal.Entries.SetEntry;
using SEngine.Rendering;


namespace DesertIslandFishing.Journal.DetailView.J_SetIcons
{
    class CollectionIcon
    {
        public Vector2 Location;

        int XIndex;
        int YIndex;
        /// <summary>
        /// -1 for empty and buy-slot cells, which have no fish behind them.
        /// </summary>
        public int FishIndex;
        /// <summary>
        /// Slot number in the grid; `SetEntryButton.GetStartPosition` turns it into `Location`.
        /// </summary>
        int ArrayPosition;

        SetEntryFrame setentryframe;
        EntryIcon_InfoTextHolder setentrytext;
        IconImage iconimage;

        /// <summary>
        /// Only a positive value counts as waiting, so a negative delay such as -1 means the cell
        /// is shown at once.
        /// </summary>
        float DelayTimer;
        bool BlockText;
        /// <summary>
        /// Remembers the last vertical nudge applied to the image so it can be removed before a new
        /// one is added.
        /// </summary>
        float IconYShift;

        MiniRadarIcon miniradar;

        public FishSetCategory specialIconType;

        bool ControllerSelected;
        bool MouseOver;
        public CollectionIcon(int _XIndex, int _Yindex, float YBase, Player player,
            FishData fishdata, FishSetCategory Category, int _FishIndex, int _ArrayPosition)
        {
            FishIndex = _FishIndex;
            ArrayPosition = _ArrayPosition;

            XIndex = _XIndex;
            YIndex = _Yindex;

            setentryframe = new SetEntryFrame();
            setentrytext = new EntryIcon_InfoTextHolder(FishIndex, player, fishdata, Category);
            iconimage = new IconImage(FishIndex, fishdata, player, Category);

            specialIconType = Category;
        }

        public void SelectWithContrller(bool Selected)
        {
            ControllerSelected = Selected;
        }
        /// <summary>
        /// Called once per rebuild, in grid order, with `DelayCurrent` starting at 0. A cell above
        /// the top of the screen gives up its delay and passes the largest such delay on. Each
        /// later cell then subtracts that amount. Example: delays 0.1, 0.2, 0.3 with the first two
        /// offscreen leave `DelayCurrent` at 0.2, so the third cell waits 0.1.
        /// </summary>
        public void CheckDelay(ref float DelayCurrent, Vector2 Offset)
        {
            if (DelayTimer > 0)
            {
                if (Location.Y + Offset.Y < 0)
                {
                    if (DelayTimer > DelayCurrent)
                    {
                        DelayCurrent = DelayTimer;
                    }
                    DelayTimer = 0;
                    return;
                }
                DelayTimer -= DelayCurrent;
            }
        }

        public void Reset(Player player)
        {
            setentrytext.SetTextForTextHolder(player);
        }

        /// <summary>
        /// Returns false while the spawn delay is counting down, so a cell that is not yet visible
        /// can't be tapped. `MouseIsOverSomething` is only ever set to true here, so the caller
        /// must clear it before looping over the cells.
        /// </summary>
        public bool UpdateCollectionIcon(Vector2 Offset, Player player, float DeltaTime, bool DraggingCurrently_CancelMouseOver, ref bool MouseIsOverSomething)
        {

            if (DelayTimer > 0)
            {
                DelayTimer -= DeltaTime;
                return false;
            }
            if (!BlockText)
            {
                setentrytext.UpdateSetEntrytext(DeltaTime);
            }

            bool Result = setentryframe.CheckTaps(player, Offset, Location, ControllerSelected, ref MouseOver, DraggingCurrently_CancelMouseOver);
            if (MouseOver)
            {
                MouseIsOverSomething = true;
            }
            return Result;
        }
        public void AddMiniRadar()
        {
            miniradar = new MiniRadarIcon(true);
        }



        public void SetSpawnDelay(float Delay)
        {
            DelayTimer = Delay;
        }

        public void DrawCollectionIcon(Vector2 Offset)
        {
            // Nothing is drawn outside the band from 20 to 820 in screen Y, which hides cells
            // scrolled under the top or bottom chrome.
            if (DelayTimer > 0)
            {
                return;
            }

            float CheckY = Offset.Y + Location.Y;
            if (CheckY < 20)
            {
                return;
            }
            if (CheckY > 960-140)
            {
                return;
            }
            // Draw order puts the frame first and the fish image last, so the image sits on top of
            // the frame, text and radar.
            setentryframe.DrawSetEntryFrame(Offset + Location, ControllerSelected || MouseOver);

            if (!BlockText)
            {
                setentrytext.DrawSetEntrytext(Offset + Location);
            }


            if (miniradar != null)
            {
                miniradar.DrawMiniRadarIcon(Offset + Location, 0);
            }
            iconimage.DrawIconImage(Offset + Location);
        }

        /// <summary>
        /// `TotalColumns` is filled by `GetStartPosition` from the frame scale, so every cell
        /// reports the column count of the current layout.
        /// </summary>
        public void SetPositionsOnRotate(float YBase, int ScaleMultX10, float ScaleMult, out int TotalColumns, bool _BlockText = false)
        {
            setentryframe.SetPositionsOnRotate(ScaleMult);
            setentryframe.GetFrameScale();
            BlockText = _BlockText;
            SetEntryButton.GetStartPosition(ArrayPosition,
                setentryframe.GetFrameScale(), ref Location, out TotalColumns, true, ScaleMultX10);

            Location.Y += YBase;

            iconimage.scale = OrientationMath.GetScaleToMatchRotation(3f * ScaleMult);
            if (Orientation.IsLandscape)
            {
                iconimage.scale *= FlagSettings.ScaleFactorForSteam;
            }
            // The old shift is undone before a new one is chosen, so repeated rotations don't
            // stack. Only the half-size collection view (`ScaleMultX10` 5) moves the image down by
            // 10.
            iconimage.vLocation.Y -= IconYShift;
            IconYShift = 0f;
            if (ScaleMultX10 == 5)
            {
                IconYShift = 10f;
            }
            iconimage.vLocation.Y += IconYShift;

            if (miniradar != null)
            {
                miniradar.SetPositionsOnRotate();
            }
            setentrytext.SetPositionsOnRotate();
        }

        /// <summary>
        /// `Location` is the cell's centre, so adding half the frame height gives its lower edge;
        /// owners use this for scroll limits.
        /// </summary>
        public float GetBottomOfThis()
        {
            return Location.Y + setentryframe.GetHalfHeight();
        }
    }
}
