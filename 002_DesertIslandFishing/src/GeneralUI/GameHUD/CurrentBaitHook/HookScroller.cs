/*
 * Shows one HUD icon for the bait in one of two bait slots or for the selected hook, with an item
 * counter and a refusal indicator that move with it. Each frame, UpdateHookScroller compares the
 * inventory's current selection with CurrentID and calls SetUp to load the new sprite. It uses
 * lerper as a vertical draw offset to slide the icon away and back, either at once or through the
 * two-stage AutoCycling swap. Taps are accepted only while that offset is 0; they either set the
 * tackle box shortcut or play the refusal indicator. SetPositionOnRotate spaces the icons by how
 * many bait and hook icons are in use.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook
{
    class HookScroller : GameObject
    {
        /// <summary>
        /// Which of the three slots this icon shows; every branch in the update, SetUp and layout
        /// code keys off it.
        /// </summary>
        InventorySlot inventroryslot;
        /// <summary>
        /// Bait or hook ID currently displayed, or -1 when nothing is selected; it is written only
        /// in SetUp, so a mismatch with the inventory means the display is stale.
        /// </summary>
        int CurrentID;

        /// <summary>
        /// Vertical draw offset shared by the icon, counter and indicator; 0 is fully in place and
        /// 500 pushes everything 500 units down.
        /// </summary>
        LerpHandler_Float lerper;

        InventCounter counter;
        IconPressCannot iconcannot;

        /// <summary>
        /// Set while an animated swap is running: the old item slides out, and once the lerp
        /// reaches its target the next update loads the new item and slides it back in.
        /// </summary>
        bool AutoCycling;

        /// <summary>
        /// True while a touch is held over the icon; it enlarges the drawn icon, and lifting the
        /// finger while it is set counts as a tap.
        /// </summary>
        bool MouseOver;

        public HookScroller(InventorySlot _inventroryslot,Player player)
        {
            inventroryslot = _inventroryslot;

            AutoCycling = false;  

            lerper = new LerpHandler_Float();

            // Starts at the 500 offset below its slot until SetUp slides it in with LerpOn.
            lerper.SetLerp(true, 500, 500, 3, false);

            counter = new InventCounter();

            iconcannot = new IconPressCannot();

            // CurrentID is filled here, so the first update only reacts to selections made after
            // construction.
            SetUp(player);

           
        }

        /// <summary>
        /// Returns the bool if it should set it self to selected.
        /// </summary>
        /// <param name="player"></param>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public bool UpdateHookScroller(Player player, float DeltaTime)
        {
            // Becomes true whenever this call loaded a new item through SetUp, and that is what
            // the method returns.
            bool AutoCycle = false;
            //Cycling Back out
            if(AutoCycling && lerper.Value == lerper.TargetValue)
            {
                AutoCycling = false;
                SetUp(player);
                AutoCycle = true;
                LerpOn();
            }

            //Automatically close and reopen
            if (inventroryslot == InventorySlot.BaitZero ||
                inventroryslot == InventorySlot.BaitOne)
            {
                // SetUp treats -1 as an empty slot, so filling or emptying a slot also counts as a
                // change here.
                if(player.inventory.hookinventory.GetSelectedBait(inventroryslot) != CurrentID)
                {
                        //Check this first
                    if (CurrentID == -1 || player.livestats.SwitchedBaitInStore )
                    {
                        //Jump instantly to udate the open
                        SetUp(player);

                        AutoCycle = true;
                        // Aims at the hidden offset and snaps Value to it, so that LerpOn then
                        // slides the new item in from fully hidden rather than from the middle of
                        // an old animation.
                        LerpOff(true);
                        lerper.Value = lerper.TargetValue;

                        LerpOn();
                        // Cleared so that a store switch skips the animation only once.
                        player.livestats.SwitchedBaitInStore = false;
                    }
                    else
                    {
                        // Otherwise the old item slides out first, and the block at the top of a
                        // later update finishes the swap.
                        AutoCycling = true;
                        LerpOff(false);
                    }
                }

                // Fed every frame; the counter only pops when the count actually changes.
                counter.UpdateInventCounter(player.inventory.hookinventory.GetCountOfThis(inventroryslot), DeltaTime);
                    
            }
            else if (inventroryslot == InventorySlot.Hook)
            {
                // With neither hook type bought, the hook icon is pinned at offset 500 and skips
                // the counter and selection checks.
                if (!GameFlags.TackleBox_Shop_HasBasicHooks && !GameFlags.TackleBox_Shop_HasExpertHooks)
                {
                    lerper.Value = 500;
                }
                else
                {

                    // Hook ID 1 makes the counter draw its sprite instead of a number.
                    counter.SetInfitite(CurrentID == 1);
                    counter.UpdateInventCounter(player.inventory.hookinventory.GetCountOfThis(inventroryslot), DeltaTime);

                    
                    // Hooks swap at once, without the slide-out stage used for baits.
                    if (player.inventory.hookinventory.GetSelectedHook() != CurrentID)
                    {
                        SetUp(player);
                        AutoCycle = true;
                    }
                }
            }

            iconcannot.UpaateIconPressCannot();

            if(CheckTaps(player))
            {
                    // While a cast or catch is in progress, or the shortcut buttons are off
                    // screen, the press is refused and the indicator plays instead.
                    if (player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.Catching
                        || player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.CastComplete_WaitingForBite
                        || player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.Tindrag
                        || player.livestats.getfishinggamestate() == FishingGameMode.GameController.FishGameState.CatchResult
                        || GameFlags.ShortCutButtonsAreOffScreen)
                    {
                        iconcannot.ActivatePressCannot();
                    }
                    else
                    {
                        // All three slots open the same tackle box shortcut.
                        if (inventroryslot == InventorySlot.BaitZero)
                        {
                            ShortCutManager.LastShortCutPressed = IconButtonType.TackleBox;
                        }
                        else if (inventroryslot == InventorySlot.BaitOne)
                        {
                            ShortCutManager.LastShortCutPressed = IconButtonType.TackleBox;
                        }
                        else if (inventroryslot == InventorySlot.Hook)
                        {
                            ShortCutManager.LastShortCutPressed = IconButtonType.TackleBox;
                        }
                    }
            }

            // Runs last, so any SetLerp call made earlier in this update is applied this frame.
            lerper.UpdateLerpHandler(DeltaTime);

            return AutoCycle;
        }

        /// <summary>
        /// Hit-tests touches against a box of DrawRect's size around vLocation. It reports a tap
        /// either for a release tap inside that box or when a finger lifts after hovering;
        /// otherwise it only refreshes the hover state.
        /// </summary>
        private bool CheckTaps(Player player)
        {
            // Only a fully shown icon, at offset exactly 0, accepts input; while it is sliding,
            // hover is cleared.
            if (lerper.Value == 0)
            {
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0 && MathStuff.CheckPointCollision(true, vLocation, 1, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]))
                {
                    MouseOver = false;
                    return true;
                }
                else if(MouseOver && player.player.touchinput.MultiTouchTouchLocations[0].X <= 0)
                {
                    MouseOver = false;
                    return true;
                }
                else
                {
                    MouseOver = false;

                    // Hovering also sets TouchedAnIcon on the player.
                    if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0 && MathStuff.CheckPointCollision(true, vLocation, 1, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTouchLocations[0]))
                    {
                        MouseOver = true;
                        player.livestats.TouchedAnIcon = true;
                    }

                }

            }
            else
            {
                MouseOver = false;
            }
            return false;
        }


        /// <summary>
        /// Aims the lerp at the 500 offset; Instant chooses between an instant and an animated
        /// hide.
        /// </summary>
        void LerpOff(bool Instant = true)
        {
            lerper.SetLerp(!Instant, 500, 500, 3, true);
        }

        /// <summary>
        /// Aims at offset 0, the only position where CheckTaps accepts input.
        /// </summary>
        void LerpOn()
        {
            lerper.SetLerp(false, 500, 0.0f, 3, false);
        }

        /// <summary>
        /// Loads CurrentID, the sprite rectangle and the active state from the inventory, then
        /// slides the icon in. An empty slot (-1), or an ID past the end of the Baits or Hooks
        /// list, deactivates the icon so that nothing is drawn or indexed.
        /// </summary>
        void SetUp(Player player)
        {
            //Set the bait icon
            if(inventroryslot == InventorySlot.BaitZero ||
                inventroryslot == InventorySlot.BaitOne)
            {
                CurrentID = player.inventory.hookinventory.GetSelectedBait(inventroryslot);

                if(CurrentID == -1)
                {
                    bActive = false;
                }
                else
                {

                    bActive = true;

                    if (CurrentID < player.livestats.hookbaitdata.Baits.Count)
                    {
                        DrawRect = player.livestats.hookbaitdata.Baits[CurrentID].GetLargeRectangle();
                        LerpOn();
                    }
                    else
                    {
                        bActive = false;
                    }
                }   
            }
            else if(inventroryslot == InventorySlot.Hook)
            {
                CurrentID = player.inventory.hookinventory.GetSelectedHook();

                if (CurrentID == -1)
                {
                    bActive = false;
                }
                else
                {
                    bActive = true;
                    if (CurrentID < player.livestats.hookbaitdata.Hooks.Count)
                    {
                        DrawRect = player.livestats.hookbaitdata.Hooks[CurrentID].GetLargeRectangle();
                        LerpOn();
                    }
                    else
                    {
                        bActive = false;
                    }
                }
            }
            // The origin is re-centred after DrawRect changes, and the layout is redone because
            // the number of filled bait slots may have changed.
            SetDrawOriginToCentre();
            SetPositionOnRotate(player);
        }

        /// <summary>
        /// Draws nothing while inactive; the counter and indicator add the same lerp offset so that
        /// they move with the icon.
        /// </summary>
        public void DrawHookScroller()
        {
            if (bActive)
            {
                float s = 1;
                if (MouseOver)
                {
                    s = 1.2f;
                }

                base.Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet,
                    new Vector2(0, lerper.Value), scale * s, fAlpha);
                counter.DrawInventCounter(new Vector2(0, lerper.Value) + vLocation);

                iconcannot.DrawIconPressCannot(new Vector2(0,lerper.Value) + vLocation);
            }
        }

        /// <summary>
        /// Places the icons side by side around screen centre. BaitAndHooks counts the hook as 1 if
        /// any hook type is bought, plus one for each filled bait slot. With hooks bought and both
        /// baits filled the count is 3, giving inset 100: BaitZero sits at centre−100, BaitOne at
        /// centre and Hook at centre+100. Two icons use inset 75 and BaitOne is deactivated; a
        /// single icon sits at centre.
        /// </summary>
        public void SetPositionOnRotate(Player player)
        {
            scale = 1;
            float inset = 75;
            float secondHookX = 150;
            int BaitAndHooks = 1;
            if (!GameFlags.TackleBox_Shop_HasBasicHooks && !GameFlags.TackleBox_Shop_HasExpertHooks)
            {
                BaitAndHooks = 0;
            }

            if(player.inventory.hookinventory.GetSelectedBait(InventorySlot.BaitZero) != -1)
            {
                BaitAndHooks++;
            }
            if(player.inventory.hookinventory.GetSelectedBait(InventorySlot.BaitOne) != -1)
            {
                BaitAndHooks++;
            }

            if(BaitAndHooks == 1)
            {
                inset = 0;
                secondHookX = 0;
            }
            else if(BaitAndHooks == 3)
            {
                inset = 100;
                secondHookX = 100;
            }

            // Landscape multiplies the scale and spacing by ScaleFactorForSteam.
            if(Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
                inset *= FlagSettings.ScaleFactorForSteam;
                secondHookX *= FlagSettings.ScaleFactorForSteam;
            }

            switch (inventroryslot)
            {
                case InventorySlot.BaitZero:
                    {
                        // The single-value Vector2 sets both X and Y; Y is replaced further down.
                        vLocation = new Vector2(Sengine.ReferenceScreenRes.X*0.5f - inset);
                    }
                    break;
                case InventorySlot.BaitOne:
                    {
                        if(BaitAndHooks == 3)
                        { 
                            vLocation = new Vector2(Sengine.ReferenceScreenRes.X * 0.5f);
                        }
                        else
                        {
                            // BaitOne only has a place when all three icons show; otherwise it is
                            // hidden.
                            bActive = false;
                        }
                    }
                    break;
                case InventorySlot.Hook:
                    {
                        vLocation = new Vector2(Sengine.ReferenceScreenRes.X *0.5f + inset);
                    }
                    break;
            }
            // Portrait uses a fixed Y of 730; landscape sits 68 scaled units above the bottom of
            // the reference screen.
            if(!Orientation.IsLandscape)
            {
                vLocation.Y = 730;
            }
            else
            {
                vLocation.Y = Sengine.ReferenceScreenRes.Y - (68*FlagSettings.ScaleFactorForSteam);
            }
            
            // The counter and indicator are laid out again too, because they draw relative to
            // vLocation.
            iconcannot.SetPositionsOnRotate();
            counter.SetPositionOnRotate();
        }
    }
}
