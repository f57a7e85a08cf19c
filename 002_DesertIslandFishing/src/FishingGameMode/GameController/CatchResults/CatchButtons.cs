/*
 * Builds and runs the one or two buttons shown after a catch ends. The constructor decides what
 * the right button does (keep, retry, smash, watch an advert or interstitial, or OK) and whether a
 * left sell button appears. It bases this on the drop, whether the line snapped, the current
 * island and the room left in the inventory. UpdateCatchButtons is then called each frame and
 * reports the outcome through its out flags; it also calls SellFish itself for a sell press or an
 * interstitial confirm, and lands a fish that a full inventory had blocked once a slot has been
 * bought. SetPositionsOnRotate lays the buttons out, and DrawCatchButtons draws them.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.TackleBox.ProductPage;
using SEngine;
using Microsoft.Xna.Framework;

using DesertIslandFishing.Tutorials;
using DesertIslandFishing.Tutorials.Individual;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.WorldRenderer;
using CatchCalculator = DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults
{
    class CatchButtons
    {
        AmazBuyButton LeftButton;
        AmazBuyButton RightButton;

        /// <summary>
        /// Sell price of the caught fish, worked out from the player's current hook and bait data
        /// and shown on the big sell button.
        /// </summary>
        int Cost;
        int FishIndex;
        /// <summary>
        /// Stops repeated presses of the sell button from calling SellFish more than once for this
        /// catch.
        /// </summary>
        bool HasSold;

        public bool ShowInterstitial;
        public bool WatchAdvert;
        /// <summary>
        /// Set when an inventory slot is bought; the next update call then checks whether the
        /// blocked fish now fits.
        /// </summary>
        bool CheckInventoryNextFrame;
        /// <summary>
        /// When true the left button is neither updated nor drawn, and the right button is moved to
        /// X = 0.
        /// </summary>
        bool NoLeftButton;
        public bool Smash;
        /// <summary>
        /// Counts up the time since construction; every press is ignored until it reaches 0.5
        /// seconds.
        /// </summary>
        float PauseTimerBeforeClick;

        /// <summary>
        /// Static, so one setting governs the arrow for every CatchButtons instance.
        /// </summary>
        internal static bool DrawArrowOnLeftButton;

        /// <summary>
        /// Shared by all instances and created only by the first constructor call.
        /// </summary>
        static TutorialArrow tutorialarrow;

        /// <summary>
        /// Latched to true once a right button of type KeepItem is confirmed. Nothing in this class
        /// sets it back.
        /// </summary>
        bool WasKeep;

        /// <summary>
        /// The left button starts as a sell button showing Cost. The branches below then pick the
        /// right button, and the special-index check after them can replace that choice.
        /// </summary>
        public CatchButtons(CatchCalculator.FishDrop fish, Player player, bool LineSnapped)
        {
            bool IsSellable = true;
            if(tutorialarrow == null)
            {
                tutorialarrow = new TutorialArrow(true, false);
            }
            NoLeftButton = false;
            FishIndex = fish.fish.THisFishIndex;
            Cost = player.fishdata.GetSellCost(fish.fish.THisFishIndex, player.livestats.hookbaitdata, player, false);
            LeftButton = new AmazBuyButton(false);
            LeftButton.SetToBigSell(true, Cost);
            // After a snapped line there is nothing to sell, so the left button turns into OK. The
            // retry button appears only when both retrying and in-app purchases are enabled.
            if (LineSnapped == true)
            {
                LeftButton.SetToOK();
                IsSellable = false;
                if(GameFlags.CanRetryCatch == true && FlagSettings.HasIAP == true)
                {
                    RightButton = new AmazBuyButton(false);
                    RightButton.SetToPremiumRetryCatch(player, player.livestats.GetRC());
                }
                else
                {
                    NoLeftButton = true;
                    // Both fields now point to the same object, so any later change made through
                    // RightButton also changes LeftButton. Because NoLeftButton is set, it is
                    // still drawn only once.
                    RightButton = LeftButton;
                }
                
            }
            else
            {
                // On Treasure Island the only button is Smash, whatever was caught.
                if (GameFlags.GetIslandName() == WorldRenderer.Island.IslandName.TreasureIsland)
                {
                    RightButton = new AmazBuyButton(false);
                    RightButton.SetToSmash();
                    NoLeftButton = true;
                    Smash = true;
                }
                else
                {
                    if (fish.DropIsInterstitial == true)
                    {                    
                        ShowInterstitial = fish.DropIsInterstitial;
                        RightButton = new AmazBuyButton(false);
                        RightButton.SetWatchInterstitial();

                        // The first junk-mail drop shows only the interstitial button and starts
                        // its tutorial.
                        if(player.stats.HasThisTutorialBeenCompleted(TutorialType.GotFirstJunkMail) == false)
                        {
                            NoLeftButton = true;
                            TutorialManager.ActivateTutorial(TutorialType.GotFirstJunkMail);
                        }
                    }
                    else if(fish.DropIsAdvert == true)
                    {
                        TutorialManager.CheckWatchAdvertTutrial(player, fish.MoneyAdvert);
                        RightButton = new AmazBuyButton(false);
                        RightButton.SetGetWithAdvertButton();
                    }
                    else
                    {
                        // A red keep button marks a catch that the inventory has no room for.
                        if(player.collection.IsInventoryAbleToHoldThis(fish.fish, false) == false)
                        {
                            RightButton = new AmazBuyButton(false);
                            RightButton.SetRedKeep();
                        }
                        else
                        {
                            RightButton = new AmazBuyButton(false);
                            RightButton.SetKeep();
                            // Holding 99 or more of this fish deactivates the keep button and
                            // greys it out.
                            if(player.collection.collectionentries[fish.fish.THisFishIndex].GetCurrentTotalHeld(true) >= 99)
                            {
                                RightButton.bActive = false;
                                RightButton.SetGreyFrame_CouldBeBetter();
                            }
                        }
                        
                    }
                }
            }

            // Special drops and catalogue-style catches, such as bait, hooks, radar or the shop
            // icon, can only be accepted: the right button becomes an OK of type KeepItem and the
            // sell button is removed.
            if (fish.specialdrop != CatchCalculator.SpecialDrop.None || fish.fish.THisFishIndex == GameFlags.BaitCataloguIndex 
                || fish.fish.THisFishIndex == GameFlags.HookCatalogueIndex || fish.fish.THisFishIndex == GameFlags.ExpertBaitCatalogue ||
                fish.fish.THisFishIndex == GameFlags.AquariumCatchIndex || fish.fish.THisFishIndex == GameFlags.ShopIconCatchIndex ||
                fish.fish.THisFishIndex == GameFlags.RadarIndex || fish.fish.THisFishIndex == GameFlags.RateOurGame_CustomerSurveyIndex
                )
            {
                RightButton.SetToOK();
                RightButton.buttontype = ButtonTypeForAmaz.KeepItem;
                if(RightButton.mini_icon != null && RightButton.mini_icon.DrawRect == new Rectangle(79, 183, 11, 11))
                {
                    RightButton.mini_icon.DrawRect = new Rectangle(79, 165, 11, 11);
                }
                NoLeftButton = true;
            }
            else if (GameFlags.CanBuySell == false ||
                (player.trades.TotalTradesCompleted < GameFlags.CountOfTradesBeforeSell && fish.fish.THisFishIndex == RadarGuide.Radar_BestFish.FishCategory_Set)
                )
            {
                // Selling is hidden only for a catch that could have been sold, so a snapped line
                // keeps its OK button.
                if(IsSellable == true)
                {
                    NoLeftButton = true;

                    if (LineSnapped == true)
                    {
                        RightButton.SetToOK();
                        RightButton.buttontype = ButtonTypeForAmaz.Skip;
                    }
                }                
            }

            WatchAdvert = fish.DropIsAdvert;
            HasSold = false;
            
            // The right button always takes the controller's confirm input; cancel is wired to the
            // left button only when that button is shown.
            if (NoLeftButton == true)
            {               
                RightButton.SetControllerConfirm();
            }
            else
            {
                RightButton.SetControllerConfirm();
                LeftButton.SetControllerCancel();
            }
        }

        /// <summary>
        /// Turns the right button into a delayed OK that reports Skip, and clears Smash.
        /// </summary>
        public void FlipToOKFromOpen()
        {
            Smash = false;

            RightButton.SetToOK();
            RightButton.buttontype = ButtonTypeForAmaz.Skip;
            RightButton.SetDelay(1.0f);
        }
		
        public bool PlayerPressedKeep()
        {
            return WasKeep;
        }

		/// <summary>
		/// All out flags are reset to false on every call, so each one reports only what happened
		/// during this frame.
		/// </summary>
		public void UpdateCatchButtons(Vector2 CenterPoint, Player player,  out bool PressedConfirm, 
		                                         out bool Sold, out bool BuyInventorySlot, 
		                                         out bool RetryCatch, float DeltaTime, out bool Skip, bool InventoryWasFullOnCast)
		{
            if(DrawArrowOnLeftButton == true)
            {
                tutorialarrow.UpdateTutorialArrow(DeltaTime);
            }
            RetryCatch = false;

            BuyInventorySlot = false;
            Sold = false;
            Skip = false;

            PressedConfirm = false;
            
            // For the first half second nothing can be pressed. For example, at 60 fps the first
            // 30 calls return here.
            if(PauseTimerBeforeClick < 0.5f)
            {
                PauseTimerBeforeClick += DeltaTime;
                return;
            }

			// The right button is updated before the left one. If both report a press in one
			// frame, both outcomes are handled.
			PressedConfirm = RightButton.UpdateAmazBuyButton(player, CenterPoint, DeltaTime, false);
            if (PressedConfirm)
            {
                RightButton.DoWhiteFlash();
            }
            bool LeftPressed = false;
            if (NoLeftButton == false)
            {
                LeftPressed = LeftButton.UpdateAmazBuyButton(player, CenterPoint, DeltaTime, false);
                if (LeftPressed)
                {
                    LeftButton.DoWhiteFlash();
                }
            }

            if(PressedConfirm == true)
            {
                if(RightButton.buttontype == ButtonTypeForAmaz.KeepItem)
                {
                    WasKeep = true;
                }
            }

            // A left press either sells the fish or, when the left button was turned into OK by a
            // snapped line, reports Skip.
            if (LeftPressed == true)
            {
                if (LeftButton.buttontype == ButtonTypeForAmaz.Sell)
                {
                    Sold = true;
                    if (HasSold == false)
                    {
                        player.inventory.SellFish(FishIndex, player, InventoryWasFullOnCast);
                        HasSold = true;
                    }
                }
                else if(LeftButton.buttontype == ButtonTypeForAmaz.OK)
                {
                    Skip = true;
                }
            }

            // This runs one call after a slot purchase, once the caller has already seen
            // BuyInventorySlot. If the blocked fish now fits, it is landed, the pending reference
            // is cleared, the journal is flagged to slide in and the buttons are laid out again.
            if(CheckInventoryNextFrame == true)
            {
                CheckInventoryNextFrame = false;
                if (player.collection.IsInventoryAbleToHoldThis(player.livestats.FishJustCaughtButBlockedDueToFullInventory, false) == true)
                {                   
                    RightButton.SetKeep();
                    bool giveaway;
                    bool BoolCodeNotUsed;
                    player.collection.LandedFish(CatchCalculator.SpecialDrop.None, player.livestats.FishJustCaughtButBlockedDueToFullInventory, out giveaway, player, out BoolCodeNotUsed);
                    player.livestats.FishJustCaughtButBlockedDueToFullInventory = null;
                    GameFlags.LerpOnJournal_AFterCatch = true;
                    SetPositionsOnRotate();
                }
            }

            
            if (PressedConfirm == true)
            {
                if (RightButton.buttontype == ButtonTypeForAmaz.BuyNewInventorySlot)
                {
                    CheckInventoryNextFrame = true;
                    BuyInventorySlot = true;
                }
                else if (RightButton.buttontype == ButtonTypeForAmaz.SpendGold_P_Retry)
                {
                    // Both branches report a retry, so the result does not depend on CanAfford.
                    if (RightButton.CanAfford == true)
                    {
                        RetryCatch = true;
                    }
                    else
                    {
                        RetryCatch = true;
                    }
                }
                else if (RightButton.buttontype == ButtonTypeForAmaz.Skip)
                {
                    Skip = true;
                    RetryCatch = false;
                }
            }

			// Confirming an interstitial drop also passes the fish to SellFish.
			if(PressedConfirm == true && ShowInterstitial == true)
			{
				player.inventory.SellFish(FishIndex, player, InventoryWasFullOnCast);
			}
			
		}
		
		public void DrawCatchButtons(Vector2 CenterPoint)
		{
			if(NoLeftButton == false)
			{
				LeftButton.DrawAmazBuyButton(CenterPoint);
			}
			
			RightButton.DrawAmazBuyButton(CenterPoint);

            if (DrawArrowOnLeftButton == true)
            {
                tutorialarrow.DrawTutorialArrow(RightButton.vLocation + CenterPoint, false, AssetContainer.pointspritebatch);
            }
		}
		
		/// <summary>
		/// In landscape with a screen ratio and Steam scale of 1, the right button sits at (130,
		/// 170) and the left at (-130, 170); in portrait they sit at (150, 120) and (-150, 120).
		/// Both offsets are relative to the CenterPoint passed in when drawing.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			RightButton.SetPositionsOnRotate(Vector2.Zero, false);
			LeftButton.SetPositionsOnRotate(Vector2.Zero, false);

			if (Orientation.IsLandscape == true)
			{
				RightButton.vLocation.Y = 170 * Sengine.ScreenRatioUpwardsMultiplier.Y * FlagSettings.ScaleFactorForSteam;
                RightButton.vLocation.X = 130 * FlagSettings.ScaleFactorForSteam;
			}
			else
			{
				RightButton.vLocation.Y = 120;
				RightButton.vLocation.X = 150;
			}

			LeftButton.vLocation.Y = RightButton.vLocation.Y;
			LeftButton.vLocation.X = -RightButton.vLocation.X;
			
			// With a single button, X is reset to 0 only after the left button has copied the
			// mirrored position.
			if(NoLeftButton == true)
			{
				RightButton.vLocation.X = 0;
			}
            
			tutorialarrow.SetPositionsOnRotate(4f);
			tutorialarrow.DrawOrigin.X = 28;
		}
	}
}
