/*
 * A sprite-sheet button for shop, inventory and result screens. One of the SetTo/SetUp methods
 * chooses a frame through DrawRect, a ButtonTypeForAmaz value, a label and sometimes a mini icon,
 * and AddTextt then redoes the layout through SetPositionsOnRotate. Each update,
 * UpdateAmazBuyButton runs CheckBuys to compare Cost with inventory.GetCoins or GetPl;
 * SetCanAfford swaps the frame and label when that answer changes. The update then reports a press
 * from controller, tap or release input and records hover. DrawAmazBuyButton draws the frame,
 * optional price text, label, icon and glow overlays, so update and draw need the same Offset for
 * hit tests to match what is drawn.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using SEngine.Localization;
using Microsoft.Xna.Framework.Input.Touch;



namespace DesertIslandFishing.TackleBox.ProductPage
{
	internal class AmazBuyButton:GameObject
	{
		/// <summary>
		/// Overlay frames for the two glows: the Long ones are 76 wide and the Short or Small ones
		/// 52, and code elsewhere picks between them by comparing DrawRect.Width with 76.
		/// </summary>
		internal static Rectangle LongWhite = new Rectangle(666, 116, 76, 17);
		internal static Rectangle ShortWhite = new Rectangle(349, 152, 52, 17);

		internal static Rectangle LongGreen = new Rectangle(0, 180, 76, 17);
		internal static Rectangle SmallGreen = new Rectangle(349, 98, 52, 17);

		internal static Rectangle LongGray = new Rectangle(0, 144, 76, 17);
		internal static Rectangle LongYellow = new Rectangle(0, 162, 76, 17);

		internal static Rectangle SmallRed = new Rectangle(77, 144, 52, 17);
		internal static Rectangle LongRed = new Rectangle(544, 37, 76, 17);

		static Rectangle SmallYellow = new Rectangle(130, 18, 52, 17);

		public bool	InUse = false;
		/// <summary>
		/// Last value applied by SetCanAfford; it is compared against each new result so the frame
		/// and label are rebuilt only when affordability flips.
		/// </summary>
		public bool	CanAfford = false;
		
		public ButtonTypeForAmaz	buttontype;
		AmaBuyText	amabuytext;
		/// <summary>
		/// Threshold for CheckBuys, which counts the button affordable when the player's balance is
		/// greater than or equal to it.
		/// </summary>
		public int	Cost;
		
		bool	EndlessBuyForTwig;
		bool	IsUopgradeVersionOfBuy;
		
		public bool	IsMouseOver;
		
		public string	ButtonTextText;
		public GameObject	ButtonTextObj;
		
		/// <summary>
		/// Counted down by DeltaTime in UpdateAmazBuyButton; while it is positive the button
		/// neither reacts nor draws.
		/// </summary>
		float	Delay = 0;
		
		public bool	BuyButtonIsMaxLevel = false;
		
		/// <summary>
		/// Both flags are set only if FlagSettings.UsingController is true when the setter runs,
		/// and nothing here clears them.
		/// </summary>
		bool	ControllerIsConfirmButton;
		bool	ControllerIsCCancelButton;

		bool UseEstraTextOffset;
		
		/// <summary>
		/// Added to the label position at draw time; layout sets it to (-30, 0) for buttons that
		/// set UseEstraTextOffset.
		/// </summary>
		public Vector2 ExtraTextOffset;
		
		public GameObject	mini_icon;

		bool	IsSelectedWithContreoller = false;

		internal GameObject	WhiteSelectionGlow;
		internal GameObject	MouseOverGloaw;
		
		/// <summary>
		/// When false, SetPositionsOnRotate skips shrinking the label to fit inside the frame.
		/// </summary>
		public bool ResizeToFit = true;

		public AmazBuyButton (bool _IsUseButton)
		{
			WhiteSelectionGlow = new GameObject ();
			MouseOverGloaw = new GameObject ();
			// The hover overlay keeps this fixed alpha and is drawn only while IsMouseOver is
			// true; the white overlay stays hidden until DoWhiteFlash.
			MouseOverGloaw.SetAlpha (0.4f);
			
			WhiteSelectionGlow.SetAlpha (0);
			
			BuyButtonIsMaxLevel = false;
			
			buttontype = ButtonTypeForAmaz.Buy;
			bActive = true;
			DrawRect = new Rectangle (77, 0, 52, 17);
			AddTextt (Localization.GetText (1606), false, true, false);
			
			// A use button first gets the Buy label and then has it replaced here, so the last
			// AddTextt decides the label and layout.
			if (_IsUseButton) {
				buttontype = ButtonTypeForAmaz.Use;
				DrawRect = new Rectangle (77, 36, 52, 17);
				AddTextt (Localization.GetText (1566), false, true, false);
			}
			
			SetDrawOriginToCentre ();
		}

		public void SetToSmash ()
		{
			buttontype = ButtonTypeForAmaz.Smash;
			DrawRect = new Rectangle (0, 198, 76, 17);
			SetDrawOriginToCentre ();
			AddTextt (Localization.GetText(1679), false, true, false);
		}
		
		public bool GetIsSelectedWithController ()
		{
			return IsSelectedWithContreoller;
		}


		/// <summary>
		/// Returns the value just assigned.
		/// </summary>
		public bool SetSelectedWithController (bool Selected)
		{
			return IsSelectedWithContreoller = Selected ; 
		}


		public void SetToIslandVisit (bool ThisIslandIsSelected)
		{
			UseEstraTextOffset = true;
			
			buttontype = ButtonTypeForAmaz.VisitIsland;
			DrawRect = LongGreen;
			
			// The selected island gets the yellow frame and a different label; both variants use
			// the long frame width.
			if (ThisIslandIsSelected) {
				DrawRect = LongYellow;
				AddTextt (Localization.GetText(1709), false, true, false);
			} else {
				AddTextt (Localization.GetText(1707), false, true, false);
			}
			// The icon is created after AddTextt, so its scale and origin come only from a later
			// SetPositionsOnRotate call.
			mini_icon = new GameObject ();
			mini_icon.DrawRect = new Rectangle (65, 128, 11, 11);
			SetDrawOriginToCentre ();
		}

		public void SetToReadMail() {
			UseEstraTextOffset = true;
	
			this.buttontype = ButtonTypeForAmaz.Messeges;
			this.DrawRect = LongGreen;
	
			this.AddTextt(Localization.GetText (1708), false, true, false);
	
			this.mini_icon = new GameObject ();
			this.mini_icon.DrawRect = new Rectangle (113, 18, 11, 11);
			this.SetDrawOriginToCentre ();
		}
	
		
		public void SetToLocked ()
		{
			UseEstraTextOffset = true;
			
			buttontype = ButtonTypeForAmaz.Locked;
			DrawRect = LongGray;
						
			AddTextt (Localization.GetText(1706), false, true, false);
			
			mini_icon = new GameObject ();
			mini_icon.DrawRect = new Rectangle (65, 116, 11, 11);
			SetDrawOriginToCentre ();
		}
		
		public void SetAsDefaultBait ()
		{
			DrawRect = new Rectangle (77, 126, 52, 17);
			buttontype = ButtonTypeForAmaz.DisplayOnly;
			AddTextt (Localization.GetText(1609), false, true, false);
		}
		
		public void SetWatchInterstitial ()
		{
			DrawRect = SmallRed;
			mini_icon = new GameObject ();
			
			mini_icon.DrawRect = new Rectangle (91, 183, 11, 11);
			
			buttontype = ButtonTypeForAmaz.WatchAdvert;
			AddTextt (Localization.GetText(1612), true, false, false);
		}
		
		/// <summary>
		/// Sets the same frame, icon, type and white label as SetWatchInterstitial.
		/// </summary>
		public void SetGetWithAdvertButton ()
		{
			DrawRect = SmallRed;
			mini_icon = new GameObject ();
			
			mini_icon.DrawRect = new Rectangle (91, 183, 11, 11);
			
			buttontype = ButtonTypeForAmaz.WatchAdvert;
			AddTextt (Localization.GetText(1612), true, false, false);
		}
		
		/// <summary>
		/// Only the frame changes; the type, label and layout stay as they were.
		/// </summary>
		public void SetGreyFrame_CouldBeBetter ()
		{
			DrawRect = new Rectangle (130, 198, 52, 17);
		}
		
		/// <summary>
		/// Removes any icon; UpdateAmazBuyButton calls this to turn a slot-purchase button into a
		/// keep button once inventory space frees up.
		/// </summary>
		public void SetKeep ()
		{
			DrawRect = new Rectangle (77, 162, 52, 17);
			SetDrawOriginToCentre ();
			mini_icon = null;
			buttontype = ButtonTypeForAmaz.KeepItem;
			AddTextt (Localization.GetText(1613), true, false, false);
		}
		
		public void SetRedKeep ()
		{
			DrawRect = SmallRed;
			SetDrawOriginToCentre ();
			
			mini_icon = new GameObject ();
			mini_icon.DrawRect = new Rectangle (79, 183, 11, 11);
			
			// This type makes UpdateAmazBuyButton watch RecheckInventorySLotsOnResultsSCreen each
			// update.
			buttontype = ButtonTypeForAmaz.BuyNewInventorySlot;
			
			AddTextt (Localization.GetText(1613), true, false, false);
		}
		
		/// <summary>
		/// Colour flags are checked in order: dark blue beats white and white beats grey. With all
		/// three false the new text object keeps its default colours. For example, SetCanAfford
		/// passes (false, false, true) for unaffordable buttons, which gives grey.
		/// </summary>
		public void AddTextt (string Text, bool COlourWasWhite = true, bool ColourWasDarkBlue = false, bool ColourGrey = false)
		{
			ButtonTextText = Text;
			ButtonTextObj = new GameObject ();
			if (ColourWasDarkBlue) {
				ButtonTextObj.SetAllColours (0.19607843f, 0.08235294f, 0.19607843f);
			} else if (COlourWasWhite) {
				ButtonTextObj.SetAllColours (1, 1, 1);
			} else if (ColourGrey) {
				ButtonTextObj.SetAllColours (0.15686275f, 0.15686275f, 0.15686275f);
			}
			
			// Every label change goes back through layout, so that scale, text offset and
			// fit-to-width are worked out again for the current DrawRect. Change DrawRect before
			// calling this, or the layout uses the old frame size. The button keeps the location it
			// was given.
			Vector2 placed = vLocation;
			SetPositionsOnRotate (Vector2.Zero);
			vLocation = placed;
		}

		public void SetUpAsMoreInfo()
		{
			this.DrawRect = SmallYellow;
			
			this.mini_icon = new GameObject ();
			
			this.mini_icon.DrawRect = new Rectangle (148, 0, 11, 11);
			this.mini_icon.SetDrawOriginToCentre();
			
			this.AddTextt (Localization.GetText (1762), false, true, false);
			
			this.buttontype = ButtonTypeForAmaz.More;
		}
		
		/// <summary>
		/// Forces the affordable look, but SetCanAfford only acts on spend and buy types, so this
		/// works for a button still of the constructor's Buy type.
		/// </summary>
		public void SetUpAsIAP ()
		{
			SetCanAfford (true, true);
		}
		
		public void SetUpAsUsePearlsInShop (Player player, int Cost)
		{
			SetUpAsSpend (Cost, false, player);
		}
		
		public void SetUpForFishingRod ()
		{
		}
		
		public void SetUpAsCancel ()
		{
			DrawRect = SmallRed;
			SetDrawOriginToCentre ();
			
			mini_icon = new GameObject ();
			mini_icon.DrawRect = new Rectangle (79, 183, 11, 11);
			
			buttontype = ButtonTypeForAmaz.Back;
			
			AddTextt (Localization.GetText (1928), true, false, false);
		}
		
		public void SetAsCustomizeButton ()
		{
			buttontype = ButtonTypeForAmaz.Customize;
			DrawRect = new Rectangle (130, 162, 52, 17);
			AddTextt (Localization.GetText (1610), false, true, false);
		}
		
		/// <summary>
		/// Force is passed so the frame and label are applied even when CanAfford already matches.
		/// For example, a new button with CanAfford false and a player who cannot pay would
		/// otherwise keep its old frame.
		/// </summary>
		public void SetUpAsSpend (int ValueToSpend, bool IsGold, Player player)
		{
			Cost = ValueToSpend;
			
			if (IsGold) {
				buttontype = ButtonTypeForAmaz.SpendGold_P;
			} else {
				buttontype = ButtonTypeForAmaz.SpendPearls_P;
			}
				
			CheckBuys (player, true);
		}
		
		public void SetToOK ()
		{
				
			// Edits the fields of DrawRect in place, so the frame keeps its current Height.
			DrawRect.X = 130;
			
			DrawRect.Y = 216;
			DrawRect.Width = 52;
			SetDrawOriginToCentre ();
			
			AddTextt (Localization.GetText (1326), false, true, false);

			buttontype = ButtonTypeForAmaz.OK;
		}
		
		public void SetToDone ()
		{
			DrawRect = LongGreen;
			 
			UseEstraTextOffset = true;
					
			AddTextt (Localization.GetText (1453), true, false, false);
			
			mini_icon = new GameObject ();
			mini_icon.DrawRect = new Rectangle (365, 12, 11, 11);
			
			SetDrawOriginToCentre ();
			
			buttontype = ButtonTypeForAmaz.Done;

		}
	
		public void SetToCancel ()
		{
			DrawRect = LongRed;
			
			UseEstraTextOffset = true;
			
			AddTextt (Localization.GetText (1456), true, false, false);
			
			mini_icon = new GameObject ();
			mini_icon.DrawRect = new Rectangle (377, 0, 11, 11);
			
			SetDrawOriginToCentre ();
			
			buttontype = ButtonTypeForAmaz.Cancel;
		}
		
		public void SetToReset ()
		{
			DrawRect = LongYellow;

			UseEstraTextOffset = true;
			
			AddTextt (Localization.GetText (2034), true, false, false);
			
			mini_icon = new GameObject ();
			mini_icon.DrawRect = new Rectangle (425, 12, 11, 11);
			
			SetDrawOriginToCentre ();
			
			buttontype = ButtonTypeForAmaz.Reset;
			
		}

		/// <summary>
		/// The label joins the localized text, " $" and the cost, so a cost of 50 appends " $50".
		/// </summary>
		public void SetToSellForIslandCust(int cost) {
			this.DrawRect = LongRed;
			
			this.UseEstraTextOffset = true;
			
			this.AddTextt (Localization.GetText (1602) + " $" + cost, true, false, false);
			
			this.mini_icon = new GameObject ();
			this.mini_icon.DrawRect = new Rectangle (377, 12, 11, 11);
			
			this.SetDrawOriginToCentre ();
			
			this.buttontype = ButtonTypeForAmaz.Sell;
		}
		
		public void SetToRemove ()
		{
			DrawRect = LongRed;
			
			UseEstraTextOffset = true;
			
			AddTextt (Localization.GetText (2033), true, false, false);
			
			mini_icon = new GameObject ();
			mini_icon.DrawRect = new Rectangle (377, 0, 11, 11);
			
			SetDrawOriginToCentre ();
			
			buttontype = ButtonTypeForAmaz.Remove;
			
		}
		
		public void SetToSlotFull ()
		{
			DrawRect = LongRed;
			
			// The frame is hidden through the button's own alpha, while the label uses
			// ButtonTextObj's alpha and still draws.
			this.SetAlpha(0);
			
			UseEstraTextOffset = true;
			AddTextt ("* " + Localization.GetText (2048).ToUpper (), true, false, false);
			SetDrawOriginToCentre ();
			// Set after AddTextt, so the layout run by that call still fitted the label; only
			// later layouts skip fitting.
			ResizeToFit = false;
			
		}
			
		public void SetControllerConfirm ()
		{
			if (FlagSettings.UsingController) {
				ControllerIsConfirmButton = true;
			}
		}
		
		public void SetControllerCancel ()
		{
			if (FlagSettings.UsingController) {
				ControllerIsCCancelButton = true;
			}
		}
		
		public void SetDelay (float _Delay)
		{
			Delay = _Delay;
		}
		
		public void SetToRetry ()
		{
			DrawRect.X = 77;
			DrawRect.Y = 36;
			DrawRect.Width = 52;
			AddTextt (Localization.GetText (1603), false, true, false);
		}
		
		/// <summary>
		/// Steps run in order. SetUpAsSpend with IsGold false makes the type SpendPearls_P and
		/// forces an affordability check against GetPl. The type is then replaced with
		/// SpendGold_P_Retry, which CheckBuys also tests against GetPl. Finally the frame is chosen
		/// from the CanAfford result just computed.
		/// </summary>
		public void SetToPremiumRetryCatch (Player player, int CostInPearls)
		{
			DrawRect.X = 77;
			DrawRect.Y = 198;
			DrawRect.Width = 52;
			AddTextt (Localization.GetText (1603), false, true, false);
			SetUpAsSpend (CostInPearls, false, player);  
			buttontype = ButtonTypeForAmaz.SpendGold_P_Retry;
			
			if (CanAfford) {
				DrawRect = new Rectangle (77, 216, 52, 17);
				AddTextt (Localization.GetText (1603), false, true, false);
				
			} else {
				DrawRect = new Rectangle (77, 198, 52, 17);
				AddTextt (Localization.GetText (1603), false, true, false);
			}
		}
		
		/// <summary>
		/// Updates Cost and forces a fresh affordability check, so the frame and label match the
		/// new price at once.
		/// </summary>
		public void IsBuyButtonSetCost (int _Cost, Player player)
		{
			Cost = _Cost;
			CheckBuys (player, true);
		}
		
		/// <summary>
		/// Turning bActive off means the button no longer draws or reports presses;
		/// UpdateAmazBuyButton then only tracks hover.
		/// </summary>
		public void SetAsInfiniteForTwigHook ()
		{
			EndlessBuyForTwig = true;
			bActive = false;
		}
		
		/// <summary>
		/// DisplayOnly makes CheckBuys and SetCanAfford ignore this button, so later updates keep
		/// the max-level frame.
		/// </summary>
		public void SetAsMaxUpgrade ()
		{
			DrawRect = new Rectangle (130, 216, 52, 17);
			buttontype = ButtonTypeForAmaz.DisplayOnly;
			AddTextt (Localization.GetText (1608), false, true, false);
			BuyButtonIsMaxLevel = true;
		}
		
		/// <summary>
		/// Sets only the flag; the upgrade frames appear on the next forced or changed
		/// SetCanAfford. Call it before IsBuyButtonSetCost for the forced check to use them.
		/// </summary>
		public void SetAsUpgrade ()
		{
			IsUopgradeVersionOfBuy = true;
		}
		
		/// <summary>
		/// Only Buy, SpendPearls_P, SpendGold_P and SpendGold_P_Retry react; every other type
		/// ignores the call. Each branch skips work unless the value changed or ForceSet is true,
		/// because AddTextt replaces the label object and reruns the layout.
		/// </summary>
		void SetCanAfford (bool _CanAfford, bool ForceSet = false)
		{
			if (buttontype == ButtonTypeForAmaz.Buy) {
				if (_CanAfford != CanAfford || ForceSet) {
					CanAfford = _CanAfford;
					
					if (CanAfford) {
						if (IsUopgradeVersionOfBuy) {
							DrawRect = new Rectangle (130, 180, 52, 17);
							AddTextt (Localization.GetText (1607), false, true, false);
						} else {
							DrawRect = new Rectangle (77, 0, 52, 17);
							AddTextt (Localization.GetText (1606), false, true, false);
						}
					} else {
						if (IsUopgradeVersionOfBuy) {
							DrawRect = new Rectangle (130, 198, 52, 17);
							AddTextt (Localization.GetText(1607), false, false, true);
						} else {
							DrawRect = new Rectangle (77, 108, 52, 17);
							AddTextt (Localization.GetText (1606), false, false, true);
						}
					}
				}
			} else if (buttontype == ButtonTypeForAmaz.SpendPearls_P) {
				if (_CanAfford != CanAfford || ForceSet) {
					CanAfford = _CanAfford;
					if (CanAfford) {
						DrawRect = new Rectangle (130, 36, 52, 17);
						AddTextt (Localization.GetText (1611), false, true, false);
					} else {
						DrawRect = new Rectangle (130, 54, 52, 17);
						AddTextt (Localization.GetText (1611), false, false, true);
					}
				}
			} else if (buttontype == ButtonTypeForAmaz.SpendGold_P || buttontype == ButtonTypeForAmaz.SpendGold_P_Retry) {
				if (_CanAfford != CanAfford || ForceSet) {
					CanAfford = _CanAfford;
					if (CanAfford) {
						// The affordable retry frame keeps the label it already has; the other
						// branches here each set a label again.
						if (buttontype == ButtonTypeForAmaz.SpendGold_P_Retry) {
							DrawRect = new Rectangle (77, 216, 52, 17);
						} else {
							DrawRect = SmallYellow;
							// A new icon object is made each time this state is entered, so the
							// icon's layout waits for the next SetPositionsOnRotate.
							mini_icon = new GameObject ();
							
							mini_icon.DrawRect = new Rectangle (160, 0, 11, 11);
							mini_icon.SetDrawOriginToCentre ();
							AddTextt (Localization.GetText (1611), false, true, false);
						}
					} else {
						if (buttontype == ButtonTypeForAmaz.SpendGold_P_Retry) {
							DrawRect = new Rectangle (77, 198, 52, 17);
							AddTextt (Localization.GetText (1603), false, false, true);
						} else {
							DrawRect = new Rectangle (130, 54, 52, 17);
							AddTextt (Localization.GetText (1611), false, false, true);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Price text sits above the frame for the two spend types and to the left for the rest. It
		/// is placed by the next SetPositionsOnRotate.
		/// </summary>
		public void SetUpText (string TextToDraw, Vector3 ColourForText)
		{
			if (buttontype == ButtonTypeForAmaz.SpendGold_P || buttontype == ButtonTypeForAmaz.SpendPearls_P) {
				amabuytext = new AmaBuyText (TextToDraw, buttontype, TPosition.Above);
			} else {
				amabuytext = new AmaBuyText (TextToDraw, buttontype, TPosition.NormalLeft);
			}
			
			amabuytext.SetAllColours (ColourForText);
		}
		
		public void SetSetPremium ()
		{
		}
		
		/// <summary>
		/// Changes only Y and Width, so the frame keeps its current X and Height.
		/// </summary>
		public void SetToSHow ()
		{
			buttontype = ButtonTypeForAmaz.Show;
			DrawRect.Y = 90;
			DrawRect.Width = 52;
			AddTextt (Localization.GetText (1604), false, true, false);
		}
		
		public void SetToSell (bool IsActive)
		{
			// An inactive sell button still keeps the sell frame and label for when it is enabled
			// again.
			bActive = IsActive;
			
			DrawRect.Y = 72;
			DrawRect.Width = 52;
			
			buttontype = ButtonTypeForAmaz.Sell;
			AddTextt (Localization.GetText (1602), true, false, false);
		}
		
		public void SetToAdd ()
		{
			DrawRect = SmallYellow;
			
			bActive = true;
			
			// Given the Use type, so SetInUse can later switch its frame and label.
			buttontype = ButtonTypeForAmaz.Use;
			AddTextt (Localization.GetText (1887), true, false, false);
		}
		
		public void SetToBigSell (bool IsActive, int Cost)
		{
			bActive = IsActive;
			
			DrawRect = new Rectangle (0, 216, 76, 17);
			
			buttontype = ButtonTypeForAmaz.Sell;
			AddTextt (Localization.GetText (1602) + " $" + Cost, true, false, false);
			SetDrawOriginToCentre ();
			// Replaces the x of the centred origin with 26, moving the frame relative to its
			// location.
			DrawOrigin.X = 26.0f;
			mini_icon = null;
		}
		
		public void SetToCollect ()
		{
			DrawRect = SmallGreen;
			// Uses AddTextt's default white text and leaves buttontype unchanged.
			AddTextt (Localization.GetText (1684));
			SetDrawOriginToCentre ();
			
			mini_icon = new GameObject ();
			mini_icon.DrawRect = new Rectangle (365, 12, 11, 11);
			mini_icon.SetDrawOriginToCentre ();
		}
		
		/// <summary>
		/// Every button is reactivated, but only the Use type changes state, frame and label.
		/// </summary>
		public void SetInUse (bool IsInUse)
		{
			bActive = true;
			
			if (buttontype == ButtonTypeForAmaz.Use) {
				InUse = IsInUse;
				
				if (InUse) {
					DrawRect = new Rectangle (77, 54, 52, 17);
					AddTextt (Localization.GetText (1605), false, true, false);
				} else {
					DrawRect = new Rectangle (77, 36, 52, 17);
					AddTextt (Localization.GetText (1566), false, true, false);
				}
			}
		}
		
		public void SetPlayerNotHighEnoughLevel ()
		{
			DrawRect = new Rectangle (77, 36, 52, 17);
			AddTextt (Localization.GetText (1566), false, true, false);
			// Tints the whole button reddish while keeping the normal use frame and label.
			SetAllColours (1, 0.3f, 0.3f);
			bActive = true;
		}
		
		public void DoWhiteFlash ()
		{
			// Starts a fade on the white overlay; the update advances it and the draw shows it
			// while its alpha is above zero.
			WhiteSelectionGlow.SetAlpha(false, 0.4f, 1, 0);
		}
		
		public void SwitchToRedRectangle ()
		{
			// Any width other than 76 gets the small red frame.
			if (DrawRect.Width == 76) {
				DrawRect = LongRed;
			} else {
				DrawRect = SmallRed;
			}
		}
		
		/// <summary>
		/// Returns true for at most one press per call. The order is glow fade, delay, slot
		/// recheck, affordability and controller, then touch. A delayed button returns before hover
		/// tracking, so IsMouseOver keeps its last value. An inactive button skips straight to
		/// hover tracking and always returns false.
		/// </summary>
		public bool UpdateAmazBuyButton (Player player, Vector2 Offset, float DeltaTime, bool UseTapNotRelease = false)
		{
			if (bActive) {
				if (WhiteSelectionGlow.fAlpha > 0f) {
					// Advanced with GameFlags.ReferencedDeltaTime, not the DeltaTime argument.
					WhiteSelectionGlow.UpdateColours (GameFlags.ReferencedDeltaTime);
				}
				 
				if (Delay > 0) {
					Delay -= DeltaTime;
					return false;
				}
				
				if (buttontype == ButtonTypeForAmaz.BuyNewInventorySlot) {
					if (player.livestats.RecheckInventorySLotsOnResultsSCreen == true) {
						// The flag is cleared here, so the inventory check runs once each time
						// something raises it.
						player.livestats.RecheckInventorySLotsOnResultsSCreen = false;
						if (!player.collection.IsPlayersInventoryFull (false)) {
							SetKeep ();
						}
					}
				}
				
				CheckBuys (player);
				
				if (FlagSettings.UsingController) {
					// A controller-selected button fires on confirm; otherwise marked confirm and
					// cancel buttons fire on their own input, regardless of selection.
					if (IsSelectedWithContreoller && player.inputmap.ConfirmPressed) {
						return true;
					} else if (ControllerIsConfirmButton) {
						if (player.inputmap.ConfirmPressed) {
							return true;
						}
					} else if (ControllerIsCCancelButton) {
						if (player.inputmap.CancelPressed) {
							return true;
						}
					}
				}
					
				if (UseTapNotRelease) {
					// In tap mode the first tap location is hit-tested and the press counts at
					// once.
					if (CheckCollision (player.player.touchinput.MultiTouchTapArray [0], Offset)) {
						IsMouseOver = false;
						return true;
					}
				} else {
					// With the newer hover mode, a button hovered on the previous call fires when
					// the first touch location goes negative, meaning the press ended over it.
					if (FlagSettings.UseNewMouseOverFunction && IsMouseOver && player.player.touchinput.MultiTouchTouchLocations [0].X < 0) {
						IsMouseOver = false;
						return true;
					} else if (player.player.touchinput.ReleaseTapArray [0].X > 0) {
						if (CheckCollision (player.player.touchinput.ReleaseTapArray [0], Offset)) {
							IsMouseOver = false;
							return true;
						}
					}
				}
			}
			
			// Hover is cleared and then set again from the current touch, so it reflects only this
			// call's input.
			IsMouseOver = false;
			if (player.player.touchinput.MultiTouchTouchLocations [0].X > 0) {
				if (CheckCollision (player.player.touchinput.MultiTouchTouchLocations [0], Offset)) {
					IsMouseOver = true;
				}
			}
			
			return false;
		}
		
		bool CheckCollision (Vector2 CollsionPoint, Vector2 Offset)
		{
			// Negative coordinates mean no input. The hit box is the frame size times scale around
			// vLocation plus Offset.
			if (CollsionPoint.X > -1 && 
				MathStuff.CheckPointCollision (true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, CollsionPoint)) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// A standalone hit test that ignores bActive and Delay. As a side effect it sets
		/// IsMouseOver to the result.
		/// </summary>
		public bool CheckForTaps (Player player, Vector2 Offset, bool UseReleaseTap = false)
		{
			if (!UseReleaseTap) {
				if (player.player.touchinput.MultiTouchTouchLocations [0].X > 0) {
					if (MathStuff.CheckPointCollision (true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, 
					                                player.player.touchinput.MultiTouchTouchLocations [0])) {
						IsMouseOver = true;
						return true;
					}
				}
			} else {
				if (player.player.touchinput.ReleaseTapArray [0].X > 0) {
					if (MathStuff.CheckPointCollision (true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, 
					                                player.player.touchinput.ReleaseTapArray [0])) {
						IsMouseOver = true;
						return true;
					}
				}
			}
			
			IsMouseOver = false;
			return false;
		}
		
		void CheckBuys (Player player, bool Force = false)
		{
			// Buy and SpendGold_P compare Cost with GetCoins, while SpendPearls_P and
			// SpendGold_P_Retry use GetPl. Other types are left alone.
			if (buttontype == ButtonTypeForAmaz.Buy || buttontype == ButtonTypeForAmaz.SpendGold_P) {
				if (player.inventory.GetCoins (true) >= Cost) {
					SetCanAfford (true, Force);
				} else {
					SetCanAfford (false, Force);
				}
			} else if (buttontype == ButtonTypeForAmaz.SpendPearls_P || buttontype == ButtonTypeForAmaz.SpendGold_P_Retry) {
				if (player.inventory.GetPl (true) >= Cost) {
					SetCanAfford (true, Force);
				} else {
					SetCanAfford (false, Force);
				}
			}
		}
		
		public void DrawAmazBuyButton (Vector2 Offset)
		{
			if (bActive) {
				// A delayed button draws nothing, matching the update, which ignores input until
				// the delay runs out.
				if (Delay > 0) {
					return;
				}
				
				Draw (AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
				
				if (amabuytext != null) {
					amabuytext.DrawAmaBuyText (vLocation + Offset);
				}
	
				if (ButtonTextObj != null) {
					// Label position is its layout offset plus the button location, the caller's
					// Offset and ExtraTextOffset.
					TextFunctions.DrawTextWithDropShadow (ButtonTextText, ButtonTextObj.scale, ButtonTextObj.vLocation + vLocation + Offset + ExtraTextOffset, ButtonTextObj.GetColour (), 
					                                      ButtonTextObj.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
				}
				if (mini_icon != null) {
					mini_icon.Draw (AssetContainer.pointspritebatch, AssetContainer.Device, Offset + vLocation);
				}
				
				if (WhiteSelectionGlow.fAlpha > 0f) {
					if (DrawRect.Width == 76) {
						WhiteSelectionGlow.DrawRect = LongWhite;
					} else {
						WhiteSelectionGlow.DrawRect = ShortWhite;
					}
					
					// The overlay copies origin, scale and location at draw time so it follows the
					// button even after a move.
					WhiteSelectionGlow.DrawOrigin = DrawOrigin;
					WhiteSelectionGlow.scale = scale;
					WhiteSelectionGlow.vLocation = vLocation;
						
					WhiteSelectionGlow.Draw (AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
				}
				
				if (IsMouseOver) {
					// Only location is refreshed here; the overlay's frame, origin and scale come
					// from the last layout.
					MouseOverGloaw.vLocation = vLocation;
					MouseOverGloaw.Draw (AssetContainer.pointspritebatch, AssetContainer.Device, Offset);
				}
			}
		}
			
		/// <summary>
		/// Lays out the button at a position. The landscape scale is multiplied by
		/// ScaleFactorForSteam and extraScaleForUseButtons, and the location is shifted right. It
		/// then places price text, label and icon, and prepares the hover overlay. Each AddTextt
		/// call reruns this with the frame that is current.
		/// </summary>
		public void SetPositionsOnRotate (Vector2 position, bool forTindCard = false)
		{	
			vLocation = position;
	
			scale = OrientationMath.GetScaleToMatchRotation (2, false);
			
			
	
			float	ExtraScale = Orientation.IsLandscape ? FlagSettings.extraScaleForUseButtons : 1;
			
			// Half the growth of the unscaled frame width; for example ExtraScale 1.2 on a 76 wide
			// frame gives 0.1 × 76 = 7.6.
			float ExtraX = ((ExtraScale - 1) * 0.5f) * DrawRect.Width ;
			
			if (Orientation.IsLandscape) {
				scale *= FlagSettings.ScaleFactorForSteam;
				scale *= ExtraScale;
				vLocation.X += ExtraX;
			}
	
		
			if (amabuytext != null) {
				amabuytext.SetPositionsOnRotate(ExtraScale);
			}

			if (ButtonTextObj != null) {
				ButtonTextObj.scale = OrientationMath.GetScaleToMatchRotation (3, false);
				ButtonTextObj.SetDrawOriginToPoint (DrawOriginPosition.Centre);

				if (Orientation.IsLandscape) {
					ButtonTextObj.scale *= FlagSettings.ScaleFactorForSteam;
					ButtonTextObj.scale *= ExtraScale;
					
					if (DrawRect.Width == LongGreen.Width) {
							// Long frames offset the label by -0.125 of the scaled width and short
							// ones by -0.22. For example, width 52 at scale 2 gives 52 × -0.22 × 2
							// = -22.88.
							ButtonTextObj.vLocation.X = DrawRect.Width * -0.125f * scale;
						ButtonTextObj.vLocation.Y = DrawRect.Height * -0.27f * scale;
						ButtonTextObj.vLocation.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y; 
					} else {
						ButtonTextObj.vLocation.X = DrawRect.Width * -0.22f * scale;
						ButtonTextObj.vLocation.Y = DrawRect.Height * -0.27f * scale;
						ButtonTextObj.vLocation.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
					}
				} else {
					float MoveRight = 30;
					// The expression reduces to -30 times
					// DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant; a multiplier
					// of 1 gives -30.
					ButtonTextObj.vLocation.X = -(MoveRight - (MoveRight - (MoveRight * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant)));
					ButtonTextObj.vLocation.Y = DrawRect.Height * -0.27f * scale * Sengine.ScreenRationReductionMultiplier.Y;
				}

				if (UseEstraTextOffset) {
					// Nothing resets ExtraTextOffset, so once set it stays for later layouts and
					// draws.
					ExtraTextOffset = new Vector2 (-30, 0);
					if (Orientation.IsLandscape) {
						ExtraTextOffset.X *= FlagSettings.ScaleFactorForSteam;
					}
				}
				
				if (ResizeToFit) {
					// Start of the text is half the scaled frame plus the label and extra offsets,
					// and the room left is the full scaled width minus that. For example, width 76
					// at scale 2, label x -19 and extra -30 give a start of 27 and room of 125.
					float WhereTextWillStartDEFAULT = DrawRect.Width * scale / 2 + ButtonTextObj.vLocation.X + ExtraTextOffset.X;

					float MaxTextWidthWorkingNow = DrawRect.Width * scale - WhereTextWillStartDEFAULT;

					// Measures the upper-cased label plus one extra "I" as a margin, then
					// multiplies by the text scale.
					float ExtraX2 = SpringFontUtil.MeasureString (ButtonTextText.ToUpper () + "I", AssetContainer.springFont).X;

					float TextWillBeThisWide = ExtraX2 * ButtonTextObj.scale;
					
					if (TextWillBeThisWide > MaxTextWidthWorkingNow) {
						// Shrinks the label by the ratio of room to needed width; 150 needed
						// against 125 room scales it by about 0.833.
						float ExtraScaleratioToMatchMaxWidthCurrentlscaleX = MaxTextWidthWorkingNow / TextWillBeThisWide;

						ButtonTextObj.scale *= ExtraScaleratioToMatchMaxWidthCurrentlscaleX;
					}
				}
						
				if (mini_icon != null) {
					mini_icon.scale = scale;
					mini_icon.SetDrawOriginToCentre ();
					// The icon origin x is fixed at 36, or 24 on 52-wide frames. This happens
					// inside the label block, so it only runs when a label exists.
					mini_icon.DrawOrigin.X = 36;
					if (DrawRect.Width == 52) {
						mini_icon.DrawOrigin.X -= 12;
					}
				}
			}
			
			// Hover overlay size follows the frame width, and its origin, scale and location are
			// copied from the button as laid out now.
			if (DrawRect.Width == 76) {
				MouseOverGloaw.DrawRect = LongWhite;
			} else {
				MouseOverGloaw.DrawRect = ShortWhite;
			}
			
			MouseOverGloaw.DrawOrigin = DrawOrigin;
			MouseOverGloaw.scale = scale;
			MouseOverGloaw.vLocation = vLocation;
		}
			
	}
}
