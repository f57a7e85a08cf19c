/*
 * Runs a popup that shows a paragraph of text over a half-coloured device background, with a back
 * button and optional spender, shop and confirm/cancel controls. The caller builds it, may attach
 * a spender with AddSpend or raise the text with SetHighText, and then calls
 * UpdateInformativePopUp and DrawInformativePopUp each frame. The update returns true when the
 * popup should close and reports purchases through its out flag. When the spender sets the exit
 * flag, the popup switches to an embedded shop on a solid white background, and it returns to the
 * text view once the shop's update reports true. SetPositionsOnRotate lays out every part for the
 * current orientation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.GeneralUI.Spender;
using SEngine;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.TackleBox;
using DesertIslandFishing.PalmPilot.Shop;
using DesertIslandFishing.TackleBox.ProductPage;

namespace DesertIslandFishing.GeneralUI.DeviceInformation
{
    class InformativePopUp
    {
        /// <summary>
        /// Background panel, switched between half-coloured for the text view and solid white while
        /// the shop is showing.
        /// </summary>
        DeviceWhiteout BG;

        AmaBackButton backbutton;
        SimpleParagraphManager paragraphmanager;
        /// <summary>
        /// Set by the first update that runs the text view; drawing is skipped until then, so
        /// nothing renders before the paragraph has been updated.
        /// </summary>
        bool HasBeenUpdatedAtLEastOnce;
        public Vector2 TextLocation;
        /// <summary>
        /// Its Value is the horizontal offset used when drawing the back button, and back or cancel
        /// input is accepted only once Value is exactly 0.
        /// </summary>
        LerpHandler_Float lerper;

        SpenderManager spendermanager;
        bool UsingSpender;
        /// <summary>
        /// The flag is set before repositioning so that the spender is laid out in the same call.
        /// </summary>
        public void AddSpend(SpenderManager _spendermanager, Player player)
        {
            UsingSpender = true;
            spendermanager = _spendermanager;
            SetPositionsOnRotate(player);
        }

        ShopManager shopmanager;
        public bool ShowingShop;

        bool IsHighText;
        /// <summary>
        /// Only sets the flag, which is never cleared; the text moves up by 140 on the next
        /// SetPositionsOnRotate call.
        /// </summary>
        public void SetHighText()
        {
            IsHighText = true;
        }

        Confirm_CancelButtons confirmcancelbuttons;

        public InformativePopUp(string TextToWrite, Player player, bool IsConfirmCancel)
        {
            SetUp(TextToWrite, player);
            // The buttons are added after the common setup, and from then on their result sets
            // PurchaseMade on every update.
            confirmcancelbuttons = new Confirm_CancelButtons();
        }
   
        public InformativePopUp(string TextToWrite, Player player)
        {
            SetUp(TextToWrite, player);
        }
        void SetUp(string TextToWrite, Player player)
        {
            UsingSpender = false;
            HasBeenUpdatedAtLEastOnce = false;

            BG = new DeviceWhiteout();
            BG.SetHalfColouredForPopUp();

            backbutton = new AmaBackButton();
            paragraphmanager = new SimpleParagraphManager(TextToWrite);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -400, 0, 3, false);
            // Layout runs last because SetPositionsOnRotate uses the background, back button and
            // paragraph created above.
            SetPositionsOnRotate(player);
        }
    

        /// <summary>
        /// Returns true when the back button, the cancel input or a successful spend asks to close.
        /// ExitScreenNow is read and reset here when the spender requests the shop.
        /// </summary>
        public bool UpdateInformativePopUp(float DeltaTime, Vector2 Offset, Player player, ref bool ExitScreenNow, TaldeVan.TaldeVanManager taldeVanmanager, out bool PurchaseMade)
        {
           bool ExitPopUpNow = false;
           PurchaseMade = false;


            lerper.UpdateLerpHandler(DeltaTime);

            if (ShowingShop)
            {
                // When the shop's update returns true, input is cleared so the same press does not
                // reach the text view, and because the flag drops the text-view block below runs
                // in this same frame.
                if (shopmanager.UpdateShopManager(Offset, DeltaTime, player, taldeVanmanager))
                {
                    player.ClearAllInput();
                    BG.SetHalfColouredForPopUp();
                    ShowingShop = false;
                }
            }

            if (!ShowingShop)
            {

                paragraphmanager.UpdateSimpleParagraphManager();
                HasBeenUpdatedAtLEastOnce = true;

                if (UsingSpender)
                {
                    // The spender sets ExitScreenNow for a non-gold price the player cannot
                    // afford, and also after a successful gold spend.
                    if (spendermanager.UpdateSpenderManager(Offset, player, DeltaTime, ref ExitScreenNow))
                    {
                        PurchaseMade = true;
                        ExitPopUpNow = true;
                    }

                    // The request is used up here: a new shop is built each time, the background
                    // turns solid white and the flag goes back to false for the caller.
                    if (ExitScreenNow == true)
                    {
                        ShowingShop = true;
                        ExitScreenNow = false;
                        shopmanager = new ShopManager(player, taldeVanmanager);
                        BG.SetSolidWhite();
                    }

                }

                if (lerper.Value == 0)
                {
                    ExitPopUpNow |= backbutton.UpdateAmaBackButton(player, Offset);

                    // Input is cleared so that the cancel press is not seen again by the screen
                    // that takes over after the popup closes.
                    if (player.inputmap.CancelPressed)
                    {
                        player.ClearAllInput();
                        ExitPopUpNow = true;
                    }
                }

            }

            // When confirm/cancel buttons exist, their result replaces PurchaseMade, including a
            // true value set by the spender above.
            if(confirmcancelbuttons !=null)
            {
                PurchaseMade = confirmcancelbuttons.UpdteConfirm_CancelButtons(player, Offset);
            }
               


                return ExitPopUpNow;
   
        }

        public void DrawInformativePopUp(Vector2 Offset, bool hasFishIcon = false, bool PushTextUpForPearlShop = false)
        {

            if (HasBeenUpdatedAtLEastOnce)
            {
                if (ShowingShop)
                {
                    BG.DrawDeviceWhiteout(Offset);
                    shopmanager.DrawShopManager(Offset);
                }
                else
                {
                    BG.DrawDeviceWhiteout(Offset);
                    backbutton.DrawAmaBackButton(Offset + new Vector2(lerper.Value, 0));

                    Vector2 Backboost = Vector2.Zero;

                    // Without a fish icon the text moves 100 down. The pearl-shop flag replaces
                    // that value instead of adding to it, so with no fish icon and the pearl flag
                    // set the offset is -55, not 45.
                    if (hasFishIcon == false)
                    {
                        Backboost.Y += 100;
                    }

                    if (PushTextUpForPearlShop == true)
                    {
                        Backboost.Y = -55;
                    }

                    paragraphmanager.DrawSimpleParagraphManager(Offset + TextLocation + Backboost);

                    if (UsingSpender)
                    {
                        spendermanager.DrawSpenderManager(Offset);
                    }
                }

                // Confirm/cancel buttons are drawn in both the shop view and the text view.
                if(confirmcancelbuttons !=null)
                {
                    confirmcancelbuttons.DrawConfirm_CancelButtons(Offset);
                }
            }
        }
        public void SetPositionsOnRotate(Player player)
        {
            float TopSpace = MobileDeviceFrame.TopSpace;
            BG.SetPositionsOnRotate();

            // Both orientations give the same layout: the back button at TopSpace + 120 and the
            // text centred at half the reference width, at TopSpace + 200.
            if (Orientation.IsLandscape)
            {
                float Scalefactor = 0 * FlagSettings.ScaleFactorForSteam;

                backbutton.SetPositionsOnRotate(MobileDeviceFrame.TopSpace + 120);
                paragraphmanager.SetPositionsOnRotate();
                TextLocation = new Vector2(Sengine.ReferenceScreenRes.X * .5f, MobileDeviceFrame.TopSpace + 200);


            }
            else
            {
                backbutton.SetPositionsOnRotate(MobileDeviceFrame.TopSpace + 120);
                paragraphmanager.SetPositionsOnRotate();
                TextLocation = new Vector2(Sengine.ReferenceScreenRes.X * .5f, MobileDeviceFrame.TopSpace + 200);
            }

            // Example: with TopSpace 0, high text sits at y 60 instead of 200.
            if (IsHighText) TextLocation.Y -= 140;

            // In the tackle view the back button drops by 100 in landscape, because Scalefactor is
            // 0 and the multiplier term vanishes, and by 45 in portrait.
            if (Game1.gamestate == GAMESTATE.TackleView)
            {
                if (Orientation.IsLandscape)
                {
                    float Scalefactor = 0;

                    backbutton.vLocation.Y += 100 - Scalefactor + Scalefactor * SEngine.Sengine.ScreenRationReductionMultiplier.Y;
                }
                else
                {
                    backbutton.vLocation.Y += 45;
                }
            }

            // The spender's own layout runs first, then its location is overridden to the
            // horizontal centre at y 450.
            if (UsingSpender)
            {
                spendermanager.SetPositionsOnRotate(player);
                spendermanager.vLocation = new Vector2(Sengine.ReferenceScreenRes.X * .5f, 450);
            }

            // The shop exists only while ShowingShop is true, so it is repositioned only then.
            if(ShowingShop)
            {
                shopmanager.SetPostionsOnRotate();
            }

            if(confirmcancelbuttons !=null)
            {
                confirmcancelbuttons.SetPositionsOnRotate();
            }
             
 
        }
    }
}
