/*
 * Builds and runs a three-column grid of `SetEntryButton`s, one per current trade when created for
 * the trade screen. Controller moves go through `ControllerGridNav`, which hands back the index to
 * highlight. Mouse and touch taps come from each button's update. Whichever button was tapped
 * becomes `JournalManager.SelectedSet`. `SetPositionsOnRotate` must run before navigation, because
 * it tells `ControllerGridNav` the column and item counts and computes `MaxHeight`.
 */
using System.Collections.Generic;
using System.Linq;
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Journal.HeldItems;
using DesertIslandFishing.GeneralUI;
using SEngine.Buttons;
using Microsoft.Xna.Framework.Graphics;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using DesertIslandFishing.Post_Data;



namespace DesertIslandFishing.Journal.Entries.SetEntry
{


    class SetEntrymanager
    {
        List<SetEntryButton> setentrybuttons;
        public float MaxHeight;
        /// <summary>
        /// -1 means no button is highlighted by the controller.
        /// </summary>
        int ContrellerSelected;
        int TotalColumns;
        ControllerGridNav controllerNav;
        /// <summary>
        /// Outside the trade screen no buttons are added, so the grid stays empty.
        /// </summary>
        public SetEntrymanager(Player player, float YBase, bool StaggerStart, bool IsForTradeScreen)
        {
            controllerNav = new ControllerGridNav();
            ContrellerSelected = -1;
            setentrybuttons = new List<SetEntryButton>();
            int CNT = 0;



            if (IsForTradeScreen)
            {
                for (int i = 0; i < player.trades.CurrentTrades.Count; i++)
                {
                    AddThis(ref CNT, YBase, (int)player.trades.CurrentTrades[i].FishCategory, player, StaggerStart, i, player.trades.CurrentTrades[i].GetHeroForTrade());
                }


            }
        }
        /// <summary>
        /// Returns true only when a move was taken and the selection ended at -1, meaning focus has
        /// left the grid.
        /// </summary>
        public bool ControllerSelect(DirectionPressed direction)
        {

            if (controllerNav.Navigate(direction))
            {
                //Unselect last
                if (ContrellerSelected > -1)
                {
                    setentrybuttons[ContrellerSelected].SetControllerSelected(false);
                }
                ContrellerSelected = controllerNav.GetSelectedIndex();

                //Select new button
                if (ContrellerSelected > -1)
                {
                    setentrybuttons[ContrellerSelected].SetControllerSelected(true);
                }


                return ContrellerSelected == -1;
            }

            return false;
        }
        /// <summary>
        /// Places item `CNT` at column `CNT % 3`, row `CNT / 3`. For example the fifth item (`CNT`
        /// 4) lands at column 1, row 1. The `ArrayPosition` argument is not used; the slot number
        /// passed on is `CNT`.
        /// </summary>
        void AddThis(ref int CNT, float YBase, int _FishSetCategory, Player player, bool StaggerStart, int ArrayPosition, Hero_Or_FriendName heroorfrien)
        {
            SetEntryButton thisobject = new SetEntryButton(CNT % 3, CNT / 3, YBase, (FishSetCategory)_FishSetCategory, player, CNT, heroorfrien);
            setentrybuttons.Add(thisobject);
            CNT += 1;

            if (StaggerStart)
            {
                // `CNT` is already incremented here, so delays run 0.1, 0.2, 0.3 and so on, and
                // even the first button waits.
                thisobject.SetSpawnDelay(CNT * 0.1f);
            }
        }

        /// <summary>
        /// Returns true if any button was tapped this frame. When several report a tap, the last
        /// one sets `SelectedSet` and the highlight.
        /// </summary>
        public bool UpdateSetEntrymanager(Vector2 Offset, Player player, float DeltaTime, bool IsCurrentlyDraggingScreen)
        {
            int MouedOveredIndex = -1;
            bool Something = false;
            bool Mouseover = false;
            for (int i = 0; i < setentrybuttons.Count; i++)
            {
                if (setentrybuttons[i].UpdateSetEntryButton(Offset, player, DeltaTime, IsCurrentlyDraggingScreen, out Mouseover))
                {
                    Something = true;
                    JournalManager.SelectedSet = setentrybuttons[i].fishset;
                    MouedOveredIndex = i;

                }
                // A hovered button clears the mouse-over and highlight of every other button, so
                // at most one looks active.
                if (Mouseover)
                {
                    for (int k = 0; k < setentrybuttons.Count; k++)
                    {
                        if (k != i)
                        {
                            setentrybuttons[k].MouseOver = false;
                            setentrybuttons[k].SetControllerSelected(false);
                        }
                    }
                }
            }

            // With mouse or touch, the tapped button becomes the only highlighted one. With a
            // controller, highlight stays under `ControllerSelect`.
            if (MouedOveredIndex > -1 && !FlagSettings.UsingController)
            {
                for (int i = 0; i < setentrybuttons.Count; i++)
                {
                    setentrybuttons[i].SetControllerSelected(false);
                }
                setentrybuttons[MouedOveredIndex].SetControllerSelected(true);
            }

            return Something;
        }

        public void DrawSetEntrymanager(Vector2 Offset)
        {
            for (int i = 0; i < setentrybuttons.Count; i++)
            {
                setentrybuttons[i].DrawSetEntryButton(Offset);
            }
        }

        public void SetPositionsOnRotate(float YBase, float ScaleMult, Vector2 buttonScale)
        {
            for (int i = 0; i < setentrybuttons.Count; i++)
            {
                // Each button writes the same column count, so `TotalColumns` ends up as the value
                // from the last button.
                setentrybuttons[i].SetPositionsOnRotate(YBase, ScaleMult, buttonScale, out TotalColumns);
            }
            controllerNav.SetUp(TotalColumns, setentrybuttons.Count, EntryPoint.Top);

            MaxHeight = 0;
            // With no buttons `MaxHeight` is 0; otherwise it is the bottom of the last button, the
            // lowest in the grid.
            if (setentrybuttons.Count > 0)
            {
                MaxHeight = setentrybuttons[setentrybuttons.Count - 1].GetBottom();
            }
        }
    }
}
