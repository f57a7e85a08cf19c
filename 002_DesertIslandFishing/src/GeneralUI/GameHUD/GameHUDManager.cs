/*
 * Owns and drives the in-game HUD widgets: the shortcut button bar, gold and pearl counters,
 * objective or treasure-island panel, bait display, junk mail, tiny TV, screenshot button and
 * catch-of-the-day icon. Each frame it reads one-shot GameFlags set elsewhere, slides the
 * shortcuts and left-side panel off during a cast and back on afterwards, and clears each flag
 * once it is handled. A shortcut press picks the next GAMESTATE, but the switch is requested only
 * when the button manager reports it is waiting for action, which lets the exit slide play first.
 * When any of several widgets reports movement, all of them are repositioned together.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion
using DesertIslandFishing.GeneralUI.GameHUD.Gold;
using DesertIslandFishing.GeneralUI.JunkMail;
using DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook;
using DesertIslandFishing.GeneralUI.GameHUD.TinyTV;
using DesertIslandFishing.GeneralUI.ObjectiveSystem.ObjectiveIcon;
using DesertIslandFishing.Pearls;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.GeneralUI.GameHUD.TreasureIslandUI;
using DesertIslandFishing.CatchOfTheDay.COD_UI;

namespace DesertIslandFishing.GeneralUI.GameHUD
{
    class GameHudManager
    {
        ShortCutButtonManager shortcutbuttons;
        /// <summary>
        /// Kept across frames: set on the frame a shortcut is pressed and applied on a later frame,
        /// once CurrentlyWaitingforAction comes back true.
        /// </summary>
        GAMESTATE nextgamestate;

        GoldCounter goldcounter;
        SEngine.Buttons.ButtonRepeater repeater;
        PearlCounterUI pearlcounter;

        JunkMailUIManager junkmailUI;

        HookAndBaitDisplay hookandbait;

        TinyTVManager tinyTV;

        TislandUIManager treasureisland;

        ObjectiveIconManager objectiveIcon;

        Screenshotter screenshotter;

        CatchOfTheDayIcon CODicon;

        /// <summary>
        /// Static so other code can see that a shortcut-triggered state change is under way; set on
        /// any non-aquarium press and cleared by MenuSetUp.
        /// </summary>
        internal static bool ShortCutManagerIsSwitchingState = false;
        internal static bool StartedExitThisFrame = false;
        /// <summary>
        /// One lerper shared by all instances for the left-side panel slide.
        /// </summary>
        internal static LLeftSideLerper leftSideLerper = new LLeftSideLerper();


        public GameHudManager(Player player)
        {
            objectiveIcon = new ObjectiveIconManager();

            treasureisland = new TislandUIManager();
            shortcutbuttons =  new ShortCutButtonManager(player);
            repeater = new SEngine.Buttons.ButtonRepeater();
            goldcounter = new GoldCounter(player,true);
            
            // The pearl counter and tiny TV are created only when HasIAP is set and stay null
            // otherwise.
            if (FlagSettings.HasIAP)
            {
                pearlcounter = new PearlCounterUI(player);
            }

            // Shortcuts start slid off while any tutorial is running or the player has not yet
            // finished the first-cast tutorial.
            if (Tutorials.TutorialManager.TutorialIsActive || player.stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.CastForTheFirstTime) == false)
            {
                shortcutbuttons.LerpOff(true);
            }

  

            junkmailUI = new JunkMailUIManager(player);

            hookandbait = new HookAndBaitDisplay(player);
            
            if (FlagSettings.HasIAP)
            {
                tinyTV = new TinyTVManager(player); 
            }

            screenshotter = new Screenshotter(player);

            CODicon = new CatchOfTheDayIcon(player);
        }

        /// <summary>
        /// Slides the shortcuts back on and clears the pending-switch flag, so the state request
        /// near the end of the update stops firing.
        /// </summary>
        public void MenuSetUp()
        {
             shortcutbuttons.LerpOn();
             ShortCutManagerIsSwitchingState = false;
        }

        public void UpdateGameHudManager( float DeltaTime, Player player)
        {
            

            SEngine.Buttons.DirectionPressed Press = SEngine.Buttons.DirectionPressed.None;

            // Turns held menu directions into repeated presses; the result flag and direction go
            // to the shortcut manager for navigation.
            bool MenuScreenChanged = repeater.UpdateMenuRepeats(DeltaTime, ref Press,player.inputmap.MenuDownHeld, player.inputmap.MenuUpHeld, player.inputmap.MenuLeftHeld, player.inputmap.MenuRightHeld);

            // Treasure Island shows its own panel in place of the objective icon and skips the
            // whole shortcut block below.
            if (GameFlags.GetIslandName() == IslandName.TreasureIsland)
            {
                treasureisland.UpdateTislandUIManager(player, DeltaTime);
            }
            else
            {
                objectiveIcon.UpdateObjectiveIconManager(DeltaTime, player);
            }
            if (GameFlags.GetIslandName() != IslandName.TreasureIsland)
            {
                bool CurrentlyWaitingforAction = false;
              

                // Reset each frame so it is true only on the frame a shortcut press starts an
                // exit.
                StartedExitThisFrame = false;

                // One-shot flag, consumed here so the slide-off runs once per cast.
                if (GameFlags.LerpOffShortcutsDuringCastNow)
                {
                    GameFlags.LerpOffShortcutsDuringCastNow = false;
             
                    // The shallow-cast tutorial uses the LerpOff(true) variant; both paths mark
                    // the buttons as off screen.
                    if (   Tutorials.TutorialManager.activeTutorial == Tutorials.TutorialType.TeachShallowCast)
                    {
                        shortcutbuttons.LerpOff(true);
                        GameFlags.ShortCutButtonsAreOffScreen = true;
                    }
                    else
                    {
                        shortcutbuttons.LerpOff(false);
                        GameFlags.ShortCutButtonsAreOffScreen = true;
                    }

                    leftSideLerper.LerpOff();
                }

                // ForceRecheckUI brings the main buttons back only when no journal slide-on is
                // pending. During the shallow-cast tutorial the flags are left set, so the
                // slide-on is tried again on later frames, while the left panel slides on
                // regardless.
                if (GameFlags.LerpOnShortcutsCast_OrCatch_Over == true || (GameFlags.ForceRecheckUI == true && GameFlags.LerpOnJournal_AFterCatch == false))
                {
                    if (Tutorials.TutorialManager.activeTutorial != Tutorials.TutorialType.TeachShallowCast)
                    {
                        shortcutbuttons.LerpOn();
                        GameFlags.ForceRecheckUI = false;
                        GameFlags.LerpOnShortcutsCast_OrCatch_Over = false;
                        GameFlags.ShortCutButtonsAreOffScreen = false;
                    }

                    leftSideLerper.LerpOn();
                }

                // Outside the shallow-cast tutorial, a ForceRecheckUI handled above is already
                // cleared by now, so this block runs only for a pending journal slide-on.
                if (GameFlags.LerpOnJournal_AFterCatch == true || GameFlags.ForceRecheckUI == true)
                {
                    if (Tutorials.TutorialManager.activeTutorial != Tutorials.TutorialType.TeachShallowCast)
                    {
                        shortcutbuttons.LerpOnJournal();
                        GameFlags.ForceRecheckUI = false;
                        GameFlags.LerpOnJournal_AFterCatch = false;
                        GameFlags.ShortCutButtonsAreOffScreen = false;
                    }
                }

              

                // Null unless HasIAP was set.
                if (tinyTV != null)
                {
                    tinyTV.UpdateTinyTVManager(DeltaTime, player);
                }

                IconButtonType PressedValue = IconButtonType.None;

                PressedValue = shortcutbuttons.UpdateShortCutButtonManager(player, DeltaTime, ref CurrentlyWaitingforAction, MenuScreenChanged, Press);

                // A shortcut queued elsewhere, such as the shop redirect below, overrides this
                // frame's press and is consumed.
                if (ShortCutManager.LastShortCutPressed != IconButtonType.None)
                {
                    PressedValue = ShortCutManager.LastShortCutPressed;
                    ShortCutManager.LastShortCutPressed = IconButtonType.None;
                }

                if (PressedValue != IconButtonType.None)
                {
                    // Aquarium fades straight to its own state, so it skips the slide-off and the
                    // pending switch.
                    if (PressedValue != IconButtonType.Aquarium)
                    {
                        shortcutbuttons.LerpOff(false);
                        StartedExitThisFrame = true;
                        ShortCutManagerIsSwitchingState = true;

                    }

                    if (PressedValue == IconButtonType.Journal)
                    {
                        nextgamestate = GAMESTATE.JournalSetUp;
                    }
                    else if (PressedValue == IconButtonType.HeroSelect)
                    {
                        nextgamestate = GAMESTATE.HeroSelectionSetUp;
                    }
                    else if (PressedValue == IconButtonType.TackleBox)
                    {
                        nextgamestate = GAMESTATE.TackleViewSetUp;
                    }
                    else if (PressedValue == IconButtonType.FishMap)
                    {
                        nextgamestate = GAMESTATE.FishMapSetUp;
                    }
                    else if (PressedValue == IconButtonType.PalmPilot)
                    {
                        nextgamestate = GAMESTATE.PalmPilotSetUp;
                    }
                    else if (PressedValue == IconButtonType.Aquarium)
                    {
                        Game1.SetNextGameState(GAMESTATE.AquariaumSetUp);
                        Game1.screenfade.BeginFade(true);
                    }

                    else if (PressedValue == IconButtonType.ShopIcon)
                    {
                        // Shop is a redirect: it queues a PalmPilot press, which the override
                        // above picks up next frame, and asks that screen to open on its Shop
                        // sub-state.
                        ShortCutManager.LastShortCutPressed = IconButtonType.PalmPilot;
                        ShortCutManager.ForceToSubState = SubState.Shop;
                    }
                    else if (PressedValue == IconButtonType.CODIcon)
                    {
                        nextgamestate = GAMESTATE.ShowCODInfoSetUp;
                    }
                    else if (PressedValue == IconButtonType.CustomizeIsland)
                    {
                        // Island customization both sets the state directly with a fade and
                        // records it as the pending state.
                        Game1.screenfade.BeginFade(true);
                        GameFlags.IslandCustomizationFromPalmPilot = true;
                        Game1.SetNextGameState(GAMESTATE.PlacementCustomizationSetUp);
                        nextgamestate = GAMESTATE.PlacementCustomizationSetUp;
                    }
                }

                // The state change waits until the shortcut manager reports it is waiting for
                // action, so the slide-off started on the press frame runs first.
                if (ShortCutManagerIsSwitchingState && CurrentlyWaitingforAction)
                {
                    Game1.SetNextGameState(nextgamestate);
                    Game1.ForceCheckStateSwitch = true;
                }

                hookandbait.UpdateHookAndBaitDisplay(player, DeltaTime);

                bool  JunkMailScreenPressed = false;
                junkmailUI.UpdateJunkMailUIManager(player, DeltaTime,out JunkMailScreenPressed);

                // Tapping junk mail requests its info screen at once, without the shortcut
                // slide-off.
                if (JunkMailScreenPressed)
                {
                    Game1.SetNextGameState(GAMESTATE.ShowJunkMailInfoSetUp);
                    Game1.ForceCheckStateSwitch = true;

                }
            }

            // Gold, pearls, screenshot and catch-of-the-day update on every island, Treasure
            // Island included.
            goldcounter.UpdateGoldCounter(DeltaTime,player,false);

            if (FlagSettings.HasIAP)
            {
                pearlcounter.UpdatePearlCounterUI(DeltaTime, Vector2.Zero,player);
            }

            screenshotter.Update(player, DeltaTime);

            bool HasMoved = false;
            if (FlagSettings.EnableCatchOfDay)
            {
                
                CODicon.UpdateCOD(DeltaTime, player, out HasMoved);
            }


            // A false return from the lerper counts as movement, so the widgets below are
            // repositioned on those frames.
            if (leftSideLerper.Update(DeltaTime) == false)
            {
                HasMoved = true;
            }

            if (HasMoved)
            {
                CODicon.SetPositionsOnRotate();
                junkmailUI.SetPositionsOnRotate();
                goldcounter.SetPositionOnRotate(player, false);
                // The pearl counter exists only when HasIAP was set, so check for it.
                if (pearlcounter != null)
                {
                    pearlcounter.SetPositionsOnRotate();
                }
                screenshotter.SetPositionsOnRotate();
            }

        }

     

        public void DrawGameHudManager()
        {

            // Mirrors the update split: Treasure Island draws only its own panel in place of the
            // shortcut, objective, bait and junk mail widgets.
            if (GameFlags.GetIslandName() == IslandName.TreasureIsland)
            {
                
                treasureisland.DrawTislandUIManager();
            }
            else
            {
            

                 shortcutbuttons.DrawvShortCutButtonManager();
                 objectiveIcon.DrawObjectiveIconManager();

                 hookandbait.DrawHookAndBaitDisplay();


                 junkmailUI.DrawJunkMailUIManager();
            }


            if (tinyTV != null)
            {
                tinyTV.DrawTinyTVManager();
            }

            goldcounter.DrawGoldCounter(Vector2.Zero);

            if (FlagSettings.HasIAP)
            {
                pearlcounter.DrawPearlCounterUI(Vector2.Zero);
            }

            screenshotter.Draw();

            CODicon.Draw();
        }

        void SetPositionsOnRotate(Player player)
        {


        }

    }
}
