/*
 * Runs the hero level-up screen on the device page. With no spare points it shows only the
 * at-max-level view, and leaves for the menu once that view finishes and the fade is clear.
 * Otherwise the player picks a hero through the banner and assigns spare points to that hero's
 * skills. Leaving the device or a signal from the points manager opens a pop-up, and a spend
 * confirmed there saves and spends the points. Scrolling is vertical in landscape and horizontal
 * in portrait. Its limits are recomputed in SetPositionsOnRotate, which runs again whenever the
 * layout changes.
 */
#define WINDOWS
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing;
using SEngine;
using TaldeVan;
using SEngine.Localization;
using DesertIslandFishing.HeroSelection;
using DesertIslandFishing.LevelUp.PointsToSpend;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.LevelUp.AtMaxLevel;
using DesertIslandFishing.GeneralUI.DeviceInformation;

namespace DesertIslandFishing.LevelUp
{
    class LevelUpScreen
    {
        DesertIslandFishing.GeneralUI.DeviceStuff.BaseDevicePageHandler devicehandler;
        HeroSelection.HeroInfo.BGroundPix Bg;

        LevekUpContents levelupcontents;
        BannerAndStuffContainer bannerandStuffManager;
        PointsToSpendManager pointstospend;
        Hero_Or_FriendName heroname;
        GeneralUI.DeviceInformation.InformativePopUp informativepopup;

        /// <summary>
        /// Static and reset by each constructor. While it is true, the update runs only the pop-up.
        /// </summary>
        internal static bool PopUpActive;

        /// <summary>
        /// The scroll limit. Zero turns dragging off, and SetPositionsOnRotate sets the value.
        /// </summary>
        float MaxDrag;

        /// <summary>
        /// DragOffset holds the vertical scroll used in landscape, and XDragOffset holds the
        /// horizontal banner scroll used in portrait. Rotation zeroes the one that is not in use.
        /// </summary>
        Vector2 DragOffset;
        Vector2 XDragOffset;
        LevelUpControlelrMatrix levelupcontrolmatrix;

        /// <summary>
        /// True when the player has no spare points. Only then is the at-max-level view built,
        /// updated and drawn.
        /// </summary>
        bool IsLevelUpScreen;
        AtMaxLevelManager atmaxlevel;


        public LevelUpScreen(Player player)
        {
            heroname = player.herocontainer.GetSelectedHero();
            devicehandler = new DesertIslandFishing.GeneralUI.DeviceStuff.BaseDevicePageHandler(true);
            Bg = new HeroSelection.HeroInfo.BGroundPix();
            levelupcontents = new LevekUpContents(player, true, heroname);
            float Origin = 0f;
            PopUpActive = false;
            bannerandStuffManager = new BannerAndStuffContainer(ref Origin, player, false, true, heroname, false);
            int points = player.herocontainer.GetSparePoints();

            pointstospend = new PointsToSpendManager(points);

            levelupcontents.ScrubContenetsCurrentLevellingUpStatus(pointstospend, heroname, player);
            PopUpActive = false;
            levelupcontrolmatrix = new LevelUpControlelrMatrix();

            IsLevelUpScreen = false;

            // atmaxlevel is built only in this case, so every use of it sits behind
            // IsLevelUpScreen.
            if (points == 0)
            {
                IsLevelUpScreen = true;
                atmaxlevel = new AtMaxLevelManager();
            }
            SetPositionsOnRotate(player);
        }

        public void UpdateLevelUpScreen(float DeltaTime, Player player, TaldeVanManager taldeVanmanager)
        {
            if (Orientation.RotationFlippedThisFrame) SetPositionsOnRotate(player);

            if (IsLevelUpScreen)
            {
                bool deviceleft;

                devicehandler.UpdateBaseDevicePageHandler(DeltaTime, player, out deviceleft);

                if (atmaxlevel.UpdateAtMaxLevelManager(player, DeltaTime, devicehandler.Offset))
                {
                    // Leaving waits until the fade alpha is exactly zero. Until then, the finished
                    // view is checked again each frame.
                    if (Game1.screenfade.fAlpha == 0.0f)
                    {
                        Game1.SetNextGameState(GAMESTATE.MenuSetUp);
                        Game1.screenfade.BeginFade(true);
                        // If a hero intro is pending, CheckExit replaces the menu target with gift
                        // setup.
                        CheckExit(player); 
                    }
                }
            }
            else
            {
                levelupcontrolmatrix.UpdateLevelUpControlelrMatrix(player, DeltaTime, levelupcontents.barContainer, player.herocontainer);

                if (PopUpActive)
                {
                    bool _native = false;
                    bool spend;
                    // Closing the pop-up clears PopUpActive. A spend also runs Exit, which saves
                    // the player and lerps the page off before SpendPoints runs.
                    if (informativepopup.UpdateInformativePopUp(DeltaTime,devicehandler.Offset, player, ref _native, taldeVanmanager,out spend))
                    {
                        PopUpActive = false;
                    }
                    if (spend)
                    {
                        Exit(player);
                        PopUpActive = false;
                        pointstospend.SpendPoints(player);
                    }
                }
                else
                {
                    if (Orientation.IsLandscape)
                    {
                        if (MaxDrag != 0.0f)
                        {
                            // Landscape scrolls the content vertically, clamped between -MaxDrag
                            // and 0.
                            DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y,
                                50.0f, -MaxDrag, 0.0f, DragOffset.Y, true);
                        }
                    }
                    else
                    {
                        if (MaxDrag != 0.0f)
                        {
                            XDragOffset.X += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.X,
                                50.0f, -MaxDrag, 0.0f, XDragOffset.X, true);
                        }
                    }


                    bool deviceleft;
                    devicehandler.UpdateBaseDevicePageHandler(DeltaTime, player, out deviceleft);

                    bool levelup;
                    // The banner gets the device, vertical and horizontal offsets combined, so it
                    // follows both scroll directions.
                    Hero_Or_FriendName bannerchange = bannerandStuffManager.UpdateBannerAndStuffContainer(DeltaTime, player, devicehandler.Offset + DragOffset + XDragOffset, taldeVanmanager, out levelup, PopUpActive, false);

                    bool spin;
                    HeroSkillType type;

                    // Leaving the device opens a pop-up instead of exiting directly.
                    if (deviceleft)
                    {
                        PopUpActive = true;
                        informativepopup = new GeneralUI.DeviceInformation.InformativePopUp(Localization.GetText(1497).ToUpper(), player);
                    }
                    else if (bannerchange != Hero_Or_FriendName.None)
                    {
                        // Picking a different hero refreshes the contents, rebuilds the banner for
                        // that hero and redoes the layout, which recomputes the scroll limits.
                        if (bannerchange != heroname)
                        {
                            heroname = bannerchange;

                            float Origin = 0.0f;

                            levelupcontents.ScrubContenetsCurrentLevellingUpStatus(pointstospend, heroname, player);

                            bannerandStuffManager = new BannerAndStuffContainer(ref Origin, player, false, true, heroname, false);
                            SetPositionsOnRotate(player);

                            levelupcontents.ForceLerpOn();
                        }

                    }

                    if (levelup)
                    {
                        SetPositionsOnRotate(player);
                    }

                    // The contents use only the vertical offset.
                    if (levelupcontents.UpdateLevekUpContents(DeltaTime, devicehandler.Offset + DragOffset, player, out spin, out type, heroname))
                    {
                        SetPositionsOnRotate(player);
                    }

                    // type stays Count when no skill was pressed.
                    if (type != HeroSkillType.Count)
                    {
                        pointstospend.PressedSpend(type, spin, heroname, player);

                        levelupcontents.ScrubContenetsCurrentLevellingUpStatus(pointstospend, heroname, player);
                    }

                    if (pointstospend.UpdatePointsToSpendManager(player, DeltaTime, devicehandler.Offset + DragOffset))
                    {
                        PopUpActive = true;
                        informativepopup = new GeneralUI.DeviceInformation.InformativePopUp(Localization.GetText(1355).ToUpper(), player, true);

                        SetPositionsOnRotate(player);
                    }

                    // Once the page's lerp value passes 1024, the intro check runs, and it runs
                    // again on every frame while the value stays above 1024.
                    if (devicehandler.lerper.Value > 1024.0f)
                    {
                        CheckExit(player);
                    }
                }
            }
        }

        void CheckExit(Player player)
        {
            //Give player Intro Book junk mail.
            if (player.herocontainer.HasIntroToPlay())
            {
                Game1.Previousgamestate = Game1.gamestate;
                Game1.SetNextGameState(GAMESTATE.GiveItemSetUp);
                player.stats.SetGft(new DesertIslandFishing.PlayerDir.Gft(Journal.SelfHelpBookEarned.ObjectType_Reveal.Hero, 0, 0, false));
                Game1.screenfade.BeginFade(true);
                Game1.screenfade.fAlpha = 0.95f;
            }
        }

        void Exit(Player player)
        {
            if (GameFlags.BlockSave) GameFlags.BlockSave = false;

            player.SaveThisPlayer(false, false, false);

            devicehandler.ForceLerpOff();
        }

        public void DrawLevelUpScreen()
        {
            Vector2 DrawOffset = DragOffset;
            // In portrait the vertical drag is not applied when drawing, so content draws at the
            // device offset only.
            if (!Orientation.IsLandscape) DrawOffset = Vector2.Zero;

            Bg.DrawBGroundPix(devicehandler.Offset);

            if (IsLevelUpScreen)
            {
                atmaxlevel.DrawAtMaxLevelManager(devicehandler.Offset);
            }
            else
            {
                levelupcontents.DrawLevekUpContents(devicehandler.Offset + DrawOffset);

                pointstospend.DrawPointsToSpendManager(devicehandler.Offset + DrawOffset);

                // Only the hero-select pre-draw adds the horizontal scroll.
                bannerandStuffManager.PreDrawHeroSelect(devicehandler.Offset + DrawOffset + XDragOffset);

                bannerandStuffManager.DraeBannerAndStuffContainer(devicehandler.Offset, DrawOffset);

                bannerandStuffManager.PostDrawHeroSelect(devicehandler.Offset + DrawOffset);

                if (PopUpActive) informativepopup.DrawInformativePopUp(devicehandler.Offset, false, false);
            }

            devicehandler.DrawBaseDevicePageHandler();
        }

        void SetPositionsOnRotate(Player player)
        {
            // Rotation zeroes the scroll offset that belongs to the other orientation.
            if (Orientation.IsLandscape) XDragOffset = Vector2.Zero; else DragOffset = Vector2.Zero;
            Bg.SetPositiinsOnRotate();

            float TopSpace = GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight + GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace;
            if (IsLevelUpScreen)
            {
                atmaxlevel.SetPositionsOnRotate();
            }
            else
            {
                float xOffset;

                // TopSpace and xOffset pass through the banner, points and contents layout in
                // turn. The contents layout returns the raw scroll extent in MaxDrag.
                bannerandStuffManager.SetPositionsOnRotate(ref TopSpace, out xOffset, true, false);

                pointstospend.SetPositionsOnRotate(ref xOffset);

                levelupcontents.SetPositionsOnRotate(xOffset, out MaxDrag);

                if (informativepopup != null)
                    informativepopup.SetPositionsOnRotate(player);

                if (Orientation.IsLandscape)
                {
                    // In landscape the scroll limit is the extent beyond 568. Example: 800 gives
                    // 232, and a DragOffset.Y of -300 is clamped to -232. An extent of 500 turns
                    // scrolling off and resets the offset.
                    if (MaxDrag > 568.0f)
                    {
                        MaxDrag -= 568.0f;
                        if (DragOffset.Y < -MaxDrag) DragOffset.Y = -MaxDrag;
                    }
                    else
                    {
                        MaxDrag = 0.0f;
                        DragOffset = Vector2.Zero;
                    }
                }
                else
                {
                    // In portrait the limit comes from the banner's horizontal hero drag.
                    MaxDrag = bannerandStuffManager.GetHorizontalDragForHeros();
                }

            }
        }
    }
}
