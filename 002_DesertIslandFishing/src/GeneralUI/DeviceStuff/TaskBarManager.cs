/*
 * Runs the top taskbar: a translucent black strip that slides down into place, a row of four
 * shortcut icons, a close icon and a clock. The constructor builds the icons, greys out those that
 * lead to the current screen or are disallowed, and decides whether input is blocked.
 * updateTaskBarManager then returns at most one IconButtonType per frame for the caller to act on,
 * and DrawTaskBarManager renders with the same slide offset. SetPositionsOnRotate recomputes the
 * layout at construction and whenever the orientation flips.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.GeneralUI.GameHUD;
using System.Collections.Generic;
using DesertIslandFishing.GeneralUI.DeviceStuff.TaskBar;
using SEngine.Rendering;
using DesertIslandFishing.Tutorials;


namespace DesertIslandFishing.GeneralUI.DeviceStuff
{
    class TaskBarManager
    {
        List<TaskBarIcon> taskbarbuttons;

        LerpHandler_Float lerper;

        GameObject GreyBar;
        Vector2 GreyBarVscale;

        /// <summary>
        /// Static, so every manager shares this row height; each constructor sets it from the
        /// device frame's top space.
        /// </summary>
        static float YLoc = 100;

        float TimeXPos;

        /// <summary>
        /// A shortcut queued by ForcePressShortCut. It is returned on the next update that handles
        /// input and then cleared.
        /// </summary>
        IconButtonType forcepressthisnextframe = IconButtonType.None;

        TaskBarIcon CloseIcon;

        /// <summary>
        /// Set on level-up and purchase screens. It blocks input on every icon and hides them all,
        /// but back and cancel can still return Close.
        /// </summary>
        bool BlockCloseIcon;
        /// <summary>
        /// Set by DisableAllTopBarShortcuts. It blocks and hides the four shortcut icons but not
        /// the close icon.
        /// </summary>
        bool Blocktaskbarbuttons;

        public TaskBarManager()
        {
            this.Blocktaskbarbuttons = false;
            YLoc = MobileDeviceFrame.TopSpace + 30;
            lerper = new LerpHandler_Float();

            taskbarbuttons = new List<TaskBarIcon>();

            float iconYloc = 70;
            float Xoffset = 50;
            TaskBarIcon b = new TaskBarIcon(IconButtonType.HeroSelect);
            // These positions follow the landscape layout; SetPositionsOnRotate recomputes them at
            // the end of the constructor.
            b.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - iconYloc - Xoffset, YLoc);
            taskbarbuttons.Add(b);

            b = new TaskBarIcon(IconButtonType.TackleBox);
            b.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - iconYloc - Xoffset * 2, YLoc);
            taskbarbuttons.Add(b);
            
            b = new TaskBarIcon(IconButtonType.Journal);
            b.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - iconYloc - Xoffset * 3, YLoc);
            taskbarbuttons.Add(b);

            b = new TaskBarIcon(IconButtonType.FishMap);
            b.vLocation = new Vector2(Sengine.ReferenceScreenRes.X - iconYloc - Xoffset * 4, YLoc);
            taskbarbuttons.Add(b);

            // Starts the bar 70 units up and slides it to 0. Because this value is added to the Y
            // offset, icons accept input only once the combined offset is 0.
            lerper.SetLerp(true, 0 - 70, 0, 2, false);

            GreyBar = new GameObject();
            GreyBarVscale = new Vector2(MobileDeviceFrame.WindowWidth, 60);
            GreyBar.DrawRect = Game1.WHitePixelRect;
            GreyBar.SetDrawOriginToCentre();
            GreyBar.SetAllColours(0, 0, 0);
            GreyBar.SetAlpha(0.7f);
            GreyBar.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f, MobileDeviceFrame.TopSpace);
            GreyBar.DrawOrigin.Y = 0;

            CloseIcon = new TaskBarIcon(IconButtonType.Close);

            // An icon is greyed out when it leads to the screen already showing, when GameFlags
            // forbids it, or while any tutorial is active; greyed icons ignore taps.
            for (int i = 0; i < taskbarbuttons.Count; i++)
            {
                switch (taskbarbuttons[i].buttontype)
                {
                    case IconButtonType.FishMap:
                        if (Game1.gamestate == GAMESTATE.FishMap)
                        {
                            taskbarbuttons[i].GreayOut();
                        }
                        break;
                    case IconButtonType.Journal:
                        if (Game1.gamestate == GAMESTATE.Journal)
                        {
                            taskbarbuttons[i].GreayOut();
                        }
                        break;
                    case IconButtonType.TackleBox:
                        if (Game1.gamestate == GAMESTATE.TackleView)
                        {
                            taskbarbuttons[i].GreayOut();
                        }
                        break;
                    case IconButtonType.HeroSelect:
                        if (Game1.gamestate == GAMESTATE.HeroSelection)
                        {
                            taskbarbuttons[i].GreayOut();
                        }
                        break;
                }

                if (!GameFlags.CanThisTaskBarShortCutBeTapped(taskbarbuttons[i].buttontype))
                {
                    taskbarbuttons[i].GreayOut();
                }

                if (TutorialManager.activeTutorial != TutorialType.None)
                {
                    taskbarbuttons[i].GreayOut();
                }
            }

            BlockCloseIcon = false;

            if (Game1.gamestate == GAMESTATE.Levelup || Game1.gamestate == GAMESTATE.BuySomethingSetUp)
            {
                BlockCloseIcon = true;
            }

            // Junk mail info screens grey out every shortcut.
            if (Game1.gamestate == GAMESTATE.ShowJunkMailInfoSet || Game1.gamestate == GAMESTATE.ShowJunkMailInfoSetUp)
            {
                for (int i = 0; i < taskbarbuttons.Count; i++)
                {
                    taskbarbuttons[i].GreayOut();
                }
            }

            SetPositionsOnRotate();
        }

        public void ForcePressShortCut(IconButtonType shortcut)
        {
            // Takes effect only on an update where MainOffset.X is 0; a later call made before
            // then replaces the earlier one.
            forcepressthisnextframe = shortcut;
        }

        public void DisableAllTopBarShortcuts()
        {
            Blocktaskbarbuttons = true;
        }

        public IconButtonType updateTaskBarManager(Vector2 MainOffset, Player player, float DeltaTime)
        {
            IconButtonType returnshortcutType = IconButtonType.None;

            // Input is handled only when the screen has no horizontal offset, and the slide lerper
            // advances only then too.
            if (MainOffset.X == 0)
            {
                this.lerper.UpdateLerpHandler(DeltaTime);
                MainOffset.Y += lerper.Value;

                if (!BlockCloseIcon)
                {
                    if (!Blocktaskbarbuttons)
                    {
                        // If several icons report a press in one frame, the last one in the list
                        // wins, and a close press overrides them all.
                        for (int i = 0; i < taskbarbuttons.Count; i++)
                        {
                            if (taskbarbuttons[i].UpdateTaskBarIcon(player, DeltaTime, MainOffset))
                            {
                                returnshortcutType = taskbarbuttons[i].buttontype;
                            }
                        }
                    }

                    if (!GameFlags.BlockExitFromDevice)
                    {
                        if (CloseIcon.UpdateTaskBarIcon(player, DeltaTime, MainOffset))
                        {
                            returnshortcutType = CloseIcon.buttontype;
                        }
                    }
                }

                // Back or cancel returns Close even when the icons are blocked, unless leaving the
                // device is blocked.
                if (player.inputmap.CancelPressed || player.inputmap.BackTapped)
                {
                    if (!GameFlags.BlockExitFromDevice)
                    {
                        returnshortcutType = IconButtonType.Close;
                    }
                }

                // A forced shortcut overrides anything pressed this frame.
                if (forcepressthisnextframe != IconButtonType.None)
                {
                    returnshortcutType = forcepressthisnextframe;
                    forcepressthisnextframe = IconButtonType.None;
                }
            }

            // Repositioning runs even when input is skipped, so a rotation during a horizontal
            // slide still updates the layout.
            if (Orientation.RotationFlippedThisFrame)
            {
                this.SetPositionsOnRotate();
            }

            return returnshortcutType;
        }

        public void DrawTaskBarManager(Vector2 MainOffset)
        {
            // Drawing adds the slide value the same way update does, so the drawn icons match
            // where taps are tested.
            Vector2 TrueOffset = new Vector2(MainOffset.X, MainOffset.Y + lerper.Value);
            GreyBar.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, TrueOffset, GreyBarVscale);

            // The icons and the close icon are hidden when leaving the device is blocked, while
            // the grey bar and the clock are always drawn.
            if (!BlockCloseIcon)
            {
                if (!GameFlags.BlockExitFromDevice)
                {
                    if (!Blocktaskbarbuttons)
                    {
                        for (int i = 0; i < taskbarbuttons.Count; i++)
                        {
                            taskbarbuttons[i].DrawTaskBarIcon(TrueOffset);
                        }
                    }

                    CloseIcon.DrawTaskBarIcon(TrueOffset);
                }
            }

            // Only the minute is zero-padded: at 9 hours 5 minutes the clock reads 9:05, and the
            // hour is never padded.
            int Min = System.DateTime.Now.Minute;
            string NewMinute = Min + "";
            if (Min < 10)
            {
                NewMinute = "0" + Min;
            }

            TextFunctions.DrawTextWithDropShadow("" + DateTime.Now.Hour + ":" + NewMinute, AssetContainer.TextScaleTwo, new Vector2(this.TimeXPos, YLoc + lerper.Value - 5) + MainOffset, Color.White, 1, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }

        private void SetPositionsOnRotate()
        {
            float iconYloc = 70;
            float Xoffset = 50;

            // In portrait the spacing between icons is scaled to match the rotation.
            if (!Orientation.IsLandscape)
            {
                Xoffset = OrientationMath.GetScaleToMatchRotation(Xoffset, false);
            }

            for (int i = 0; i < taskbarbuttons.Count; i++)
            {
                taskbarbuttons[i].SetPositionsOnRotate();
                // In landscape, icon i sits at X = W - 70 - 50 × (i + 1), where W is the reference
                // width: the first icon at W - 120 and the fourth at W - 270.
                taskbarbuttons[i].vLocation = new Vector2(Sengine.ReferenceScreenRes.X - iconYloc - (Xoffset + (Xoffset * i)), YLoc);
            }

            CloseIcon.SetPositionsOnRotate();
            // The close icon sits at the left, at x 100, in the same row as the shortcuts.
            this.CloseIcon.vLocation.X = 100;
            this.CloseIcon.vLocation.Y = this.taskbarbuttons[0].vLocation.Y;

            // The clock goes left of the last icon in the list, which is the leftmost. In
            // landscape it sits 100 units further left, at W - 370 with the layout above.
            this.TimeXPos = taskbarbuttons[taskbarbuttons.Count - 1].vLocation.X;
            float half = 50 + 50;
            if (Orientation.IsLandscape)
            {
                TimeXPos -= half;
            }
            else
            {
                TimeXPos -= OrientationMath.GetScaleToMatchRotation(half, false);
            }
        }
    }
}
