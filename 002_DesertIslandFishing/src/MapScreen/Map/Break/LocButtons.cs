/*
 * Builds and runs the action buttons shown for one island on the map's break panel: a locked
 * button, a visit and read-mail pair, or a single read-mail button for Treasure Island. Each
 * update reads two gamepad shortcuts and updates every button. A press on the first button goes to
 * TryToSelectHero and a press on the second opens the message view, with results passed back
 * through ref and out flags. While the island's hero has unread messages, the button at
 * IndexForExclaim blinks. SetPositionsOnRotate stacks the buttons for the current orientation.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.WorldRenderer;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.GeneralUI.GameHUD;
using SEngine.Objects;
using SEngine;

namespace DesertIslandFishing.MapScreen.Map.Break
{
    class LocButtons
    {
       /// <summary>
       /// Order matters: index 0 is the visit, locked or Treasure Island mail button and index 1 is
       /// the mail button, as the update and TryToSelectHero expect.
       /// </summary>
       List<AmazBuyButton> buttons;
       /// <summary>
       /// False only for Treasure Island, where the first button reads mail instead of selecting
       /// the island.
       /// </summary>
       bool HasIslandSelect;

        /// <summary>
        /// Static, so one icon is shared by every instance and is created by the first constructor.
        /// </summary>
        static ExclaimIcon exclaim;
        /// <summary>
        /// -1 means no button blinks; otherwise it holds the index of the blinking button.
        /// </summary>
        int IndexForExclaim;
        Vector2 HackyVector2ForIcon;

        WorldRenderer.Island.IslandName island;

        public LocButtons(bool IsLocked, WorldRenderer.Island.IslandName _island, bool ThisIslandIsCurrentlyActive, Player player)
        {
            island = _island;

            IndexForExclaim = -1;

            buttons = new List<AmazBuyButton>(); HasIslandSelect = true;

            if (exclaim == null)
            {
                exclaim = new DesertIslandFishing.GeneralUI.GameHUD.ExclaimIcon();
            }

            // Treasure Island ignores IsLocked: its single mail button appears only once the junk
            // mail tutorial is done, and otherwise the list stays empty.
            if (island == WorldRenderer.Island.IslandName.TreasureIsland)
            {
                if (player.stats.HasThisTutorialBeenCompleted(Tutorials.TutorialType.GotFirstJunkMail))
                {
                    IsLocked = false;
                    HasIslandSelect = false;

                    AmazBuyButton vr = new AmazBuyButton(false);
                    vr.SetToReadMail();
                    buttons.Add(vr);

                    if (player.herocontainer.DoesThisHeroHaveMessagesToRead(island))
                    {
                        IndexForExclaim = 0;
                    }

               
            }

            }
            else
            if (IsLocked == true)
            {
                // HasIslandSelect is still true on this path, so the locked button is always
                // added.
                if (HasIslandSelect ==true ) 
               {
                AmazBuyButton mp = new AmazBuyButton(false);
                mp.SetToLocked();
                buttons.Add(mp);
                
               }
            }
            else
            {
                // Unlocked islands get visit at index 0 and read mail at index 1, and the mail
                // button blinks if there are unread messages.
                AmazBuyButton m = new AmazBuyButton(false);
                m.SetToIslandVisit(ThisIslandIsCurrentlyActive);
                buttons.Add(m);

                AmazBuyButton mm = new AmazBuyButton(false);
                mm.SetToReadMail();
                buttons.Add(mm);


                if (player.herocontainer.DoesThisHeroHaveMessagesToRead(island))
                {
                    IndexForExclaim = 1;
                }

            }

        }

        public void UpdateLocButtons(Player player, Vector2 Offset, ref bool SwitchToMessageView, ref bool SelectIsland, float DeltaTime, ref bool TryToBuyHero, float islandStatsHeight, out bool ForceExitToVisitNewIsland)
        {
            ForceExitToVisitNewIsland = false;
            // The first shortcut acts like a press on button 0 but does not set the exit flag. The
            // second always opens the message view, even when no mail button exists.
            if (buttons.Count > 0 && player.inputmap.GamePadButtonTypePressedThisFrame[18]) TryToSelectHero(ref TryToBuyHero, ref SelectIsland, ref SwitchToMessageView, islandStatsHeight);
            if (player.inputmap.GamePadButtonTypePressedThisFrame[19]) SwitchToMessageView = true;

            // The blink is cleared as soon as the messages are read, and later messages do not
            // turn it back on.
            if (IndexForExclaim > -1)
            {
                if (!player.herocontainer.DoesThisHeroHaveMessagesToRead(island))
                {
                    IndexForExclaim = -1;
                }
            }

            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].UpdateAmazBuyButton(player, Offset, DeltaTime, false))
                {
                    if (i == 0)
                    {
                     // A true result means the island was selected, which tells the caller to
                     // leave and visit it.
                     if(   TryToSelectHero(ref TryToBuyHero, ref SelectIsland, ref SwitchToMessageView, islandStatsHeight))
                     {
                         ForceExitToVisitNewIsland = true;
                     }
                    }
                    else if (i == 1)
                    {
                        SwitchToMessageView = true;
                    }
                }
            }
        }
        public void DrawLocButtons(Vector2 Offset)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                // The flagged button is skipped on frames where the shared medium flash alpha is
                // below 0.3, which makes it blink.
                if (!(i == IndexForExclaim && FlashingAlpha.Medium.fAlpha < .3f))
                {
                    buttons[i].DrawAmazBuyButton(Offset);
                }
            }

          
        }

        /// <summary>
        /// Returns true if we exit out
        /// </summary>
        bool TryToSelectHero(ref bool TryToBuyHero, ref bool SelectIsland, ref bool SwitchToMessageView, float islandStatsHeight)
        {
            // Requires at least one button; when Treasure Island's junk mail tutorial is not done,
            // no button is added, so the gamepad shortcut skips this call.
            if (buttons[0].buttontype == ButtonTypeForAmaz.Locked)
            {
                // A locked first button turns the press into a hero purchase request.
                TryToBuyHero = true;
            }
            else
            {
                 if (HasIslandSelect)
                {
                    SelectIsland = true;
                    // The button switches to the active-visit state, and the layout is rerun with
                    // the stats height passed in.
                    buttons[0].SetToIslandVisit(true);
                    SetPositionsOnRotate( islandStatsHeight);

                    return true;
                }
                 else   SwitchToMessageView = true;

            }

            

            return false;
        }

        public void SetPositionsOnRotate(float islandStatsHeight)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].SetPositionsOnRotate(Vector2.Zero, false);
                if (SEngine.Orientation.IsLandscape)
                {
                    float padding = 10;
                    // Landscape stacks the buttons at the right edge inside the device frame. x is
                    // the screen width minus LeftSpace, minus half of button 0's scaled width,
                    // minus 10; y is 30 plus 60 times the Steam factor for each index.
                    buttons[i].vLocation = new Vector2((Sengine.ReferenceScreenRes.X - DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace) - buttons[0].DrawRect.Width * buttons[0].scale * .5f - padding, 30 + 60 * FlagSettings.ScaleFactorForSteam * i);
                }
                else
                   if (SEngine.Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant == 1)
                    {
                        // Example: the second button lands at (800, 90).
                        buttons[i].vLocation = new Vector2(800, 40 + (50 * i));

                    }
                    else
                    {
                        // Otherwise the buttons share a row below the island stats: x is 500 and
                        // then 800, and y is the stats height plus half of button 0's scaled
                        // height.
                        buttons[i].vLocation = new Vector2(500 + (i * 300), islandStatsHeight + buttons[0].DrawRect.Height * buttons[0].scale * .5f);
                    }
                
            }

            exclaim.SetPositionsOnRotation(new Vector2(0, 0), false);
            HackyVector2ForIcon = new Vector2(0, -10);
        }
    }
}
