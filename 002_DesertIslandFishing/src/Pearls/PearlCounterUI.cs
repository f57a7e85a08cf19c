/*
 * Shows a pearl icon next to a gold counter, slides the pair in horizontally, and turns taps on
 * the pearl into a request to open the shop. The constructor builds the pearl, the gold counter
 * and a float lerp. UpdatePearlCounterUI advances all three and reads touch input each frame, and
 * DrawPearlCounterUI adds the lerp value to the X draw offset. Taps count only once the lerp value
 * is exactly 0. Positions are recomputed only in the constructor and when the screen orientation
 * flips.
 */
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing;
using DesertIslandFishing.CatchOfTheDay.COD_UI;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI.GameHUD.Gold;
using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.Tutorials;
using Microsoft.Xna.Framework.Input.Touch;

namespace DesertIslandFishing.Pearls
{
    class PearlCounterUI
    {
        PearlObject pearl;
        /// <summary>
        /// Its Value is added to the X draw offset. It must equal exactly 0 before any tap or touch
        /// is read, so the slide gates input as well as motion.
        /// </summary>
        LerpHandler_Float lerper;
        CurrentGoldCounter goldcounter;
        /// <summary>
        /// Only Y is ever set. It is the height of the hit area: 80 in landscape before the scale
        /// factor is applied, and 40 in portrait.
        /// </summary>
        Vector2 CollisionSize;
        /// <summary>
        /// While true the lerp is not advanced, so the counter stays off its resting place and
        /// ignores input. It is set only when the first-pearl tutorial is incomplete, and cleared
        /// once the shop tutorial is complete.
        /// </summary>
        bool WaitingToACtivate = false;

        /// <summary>
        /// True while a finger is held over the hit area. It enlarges the pearl when drawn, and it
        /// makes lifting the finger count as a press.
        /// </summary>
        bool MouseOver = false;

        public PearlCounterUI(Player player)
        {
            pearl = new PearlObject();
            goldcounter = new CurrentGoldCounter(player,true);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1024, 0, 3, false);
            if (!player.stats.HasThisTutorialBeenCompleted(TutorialType.HasCaughtFirstPearl))
            {
                lerper.SetLerp(true, -1024, 0, 3, false);
                // Holds back the slide-in until the shop tutorial is done, which
                // UpdatePearlCounterUI checks every frame.
                WaitingToACtivate = true;
            }
            // Places both parts now; otherwise they would first be positioned on the next
            // orientation flip.
            SetPositionsOnRotate();
        }

        public void UpdatePearlCounterUI(float DeltaTime,Vector2 Offset,Player player)
        {
           if(Orientation.RotationFlippedThisFrame)
                SetPositionsOnRotate();

            if(WaitingToACtivate && player.stats.HasThisTutorialBeenCompleted(TutorialType.OpenShop))
            {
                WaitingToACtivate = false;
            }
            if (!WaitingToACtivate)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }

            goldcounter.UpdateCurrentGoldCounter(DeltaTime,player);
           pearl.UpdatePearlObject(DeltaTime);
            // Input is read only once the slide has landed. After the tutorial hold is released,
            // for example, the icon can't be pressed until Value reaches 0.
            if(lerper.Value == 0)
            {
                // An X above 0 is taken as a release recorded this frame, so a release at X 0 or
                // less is ignored.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    // The hit area uses a fixed x of 120 and width of 240 with the pearl's current
                    // Y and CollisionSize.Y. It follows the pearl vertically but not horizontally.
                    if (MathStuff.CheckPointCollision(true, new Vector2(120, pearl.vLocation.Y), 1, 240, CollisionSize.Y, player.player.touchinput.ReleaseTapArray[0]))
                    {
                        // From the fishing screen, the shop can be opened only while the game
                        // waits for a cast.
                        if (Game1.gamestate != GAMESTATE.FishingGame || player.livestats.getfishinggamestate() == DesertIslandFishing.FishingGameMode.GameController.FishGameState.WaitingToCasst)
                        {
                             if (FlagSettings.HasIAP && TutorialManager.activeTutorial == TutorialType.None)
                            {
                                // Setting these two shortcut fields is how the shop request is
                                // passed on; nothing here switches screens directly.
                                ShortCutManager.LastShortCutPressed = IconButtonType.PalmPilot;
                                ShortCutManager.ForceToSubState = SubState.Shop;
                            }
                        }
                    }
                }

                // A held touch only arms MouseOver; the shop request waits for the finger to lift.
                if (player.player.touchinput.MultiTouchTouchLocations[0].X > 0)
                {
                    if (MathStuff.CheckPointCollision(true, new Vector2(120, pearl.vLocation.Y), 1, 240, CollisionSize.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
                    {
                        if (FlagSettings.HasIAP && TutorialManager.activeTutorial == TutorialType.None)
                        {
                            // Marks that this touch landed on an icon. It is set only when IAP is
                            // enabled and no tutorial is active.
                            player.livestats.TouchedAnIcon = true;
                            MouseOver = true;
                        }
                    }
                    else
                    {
                        // Sliding the finger off the area disarms the press, so lifting it
                        // elsewhere does nothing.
                        MouseOver = false;
                    }
                }
                else
                {
                    // No touch this frame after a touch that was over the icon counts as a press
                    // on lift-off.
                    if(MouseOver)
                    {
                        // This check uses == WaitingToCasst, the same as the release-tap path
                        // above.
                        if (Game1.gamestate != GAMESTATE.FishingGame || player.livestats.getfishinggamestate() == DesertIslandFishing.FishingGameMode.GameController.FishGameState.WaitingToCasst)
                        {
                            if (FlagSettings.HasIAP && TutorialManager.activeTutorial == TutorialType.None)
                            {
                                ShortCutManager.LastShortCutPressed = IconButtonType.PalmPilot;
                                ShortCutManager.ForceToSubState = SubState.Shop;
                            }
                        }
                        // Cleared whether or not the request was made, so each held touch gives at
                        // most one request on this path.
                        MouseOver = false;
                    }
                }
                
            }
            else
            {
                // Keeps the pearl at normal size while the counter is away from its resting place.
                MouseOver = false;
            }
         }
        

        public void DrawPearlCounterUI(Vector2 Offset)
        {
            // Offset is a value-type copy, so the slide shift affects only this draw.
            Offset.X += lerper.Value;
            pearl.DrawPearlObject(Offset,MouseOver);
            goldcounter.DrawCurrentGoldCounter(Offset);
        }

        public void SetPositionsOnRotate()
        {
            pearl.SetPositionsOnRotate(false);
            goldcounter.SetPositionsOnRotate(false);
            // Both offsets are read only here, so later changes to them move the counter only on
            // the next orientation flip or in a new instance.
            float offset = CatchOfTheDayIcon.CurrentVerticalOffset;
            float leftsidelerp = GameHudManager.leftSideLerper.GetOffset();
            // Landscape layout, scaled below. With both offsets at 0 and a scale factor of 1.5,
            // the pearl lands at (60, 150) and the hit height becomes 120.
            pearl.vLocation = new Vector2(40 + leftsidelerp, 100 + offset);
            goldcounter.vLocation = new Vector2(90 + leftsidelerp, 80 + offset);
            CollisionSize.Y = 80;

            if(!Orientation.IsLandscape)
            {
                // Portrait layout uses fixed values and skips the scale factor.
                pearl.vLocation = new Vector2(50 + leftsidelerp, 70 + offset);
                goldcounter.vLocation = new Vector2(100 + leftsidelerp, 60 + offset);
                CollisionSize.Y = 40;
            }
            else
            {
                pearl.vLocation *= FlagSettings.ScaleFactorForSteam;
                goldcounter.vLocation *= FlagSettings.ScaleFactorForSteam;
                CollisionSize.Y *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }
}
