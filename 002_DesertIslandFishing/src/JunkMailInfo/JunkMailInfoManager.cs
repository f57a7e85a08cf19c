/*
 * Shows a device page with localized text, an icon and a button; a press on the button queues the
 * InterstitialSetUp game state. The button is updated and drawn only while the static
 * buttonEnabled is true, and that flag mirrors the server connection. When it is false, a
 * no-internet message is drawn where the button would be. Layout is set at construction and redone
 * whenever the orientation flips.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using SEngine;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.GeneralUI;
using BrasaVel;
using SpringAdvert;
using TaldeVan;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.JunkMailInfo
{
	internal class JunkMailInfoManager
	{
        BGroundPix Bg;
        BaseDevicePageHandler devicehandler;
        SimpleParagraphManager simpleparagraphmanager;
        Vector2 PositionOfText;
        Vector2 IConLocation;
        GameObject Icon;
        DesertIslandFishing.TackleBox.ProductPage.AmazBuyButton button;
        Vector2 buttonpos;
        /// <summary>
        /// Static, so every instance shares it; only CheckConnectionForButton and a button press
        /// write it.
        /// </summary>
        public static bool buttonEnabled;
        SimpleParagraphManager NoInternet;

        public JunkMailInfoManager(Player player)
	    {
            Icon = new GameObject();
            Icon.DrawRect = DesertIslandFishing.GeneralUI.GameHUD.IconButtonData.GetIconRect(DesertIslandFishing.GeneralUI.GameHUD.IconButtonType.JunkMail);
            devicehandler = new BaseDevicePageHandler(false);
            // Two localized strings are joined with a "~~~" separator and uppercased before being
            // given to the paragraph manager.
            string s = SEngine.Localization.Localization.GetText(1868) + "~~~" + SEngine.Localization.Localization.GetText(1869);
            s = s.ToUpper();
            simpleparagraphmanager = new SimpleParagraphManager(s);
            NoInternet = new SimpleParagraphManager("~"+SEngine.Localization.Localization.GetText(2103).ToUpper());
            Bg = new BGroundPix();
            button = new DesertIslandFishing.TackleBox.ProductPage.AmazBuyButton(false);
            button.SetWatchInterstitial();
            CheckConnectionForButton(player);
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Copies commsManager.ConnectedToServer into buttonEnabled.
        /// </summary>
        private void CheckConnectionForButton(Player player)
        {
            if(SocialManagerMain.commsManager.ConnectedToServer)
            {
                buttonEnabled = true;
                return;
            }
            buttonEnabled = false;
        }

        public void UpdateJunkMailInfoManager(float DeltaTime, Player player)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            bool devlerpt;
            devicehandler.UpdateBaseDevicePageHandler(DeltaTime, player, out devlerpt);
            if (buttonEnabled)
            {
                // After a press, the state switch is forced and the interstitial state is queued.
                // buttonEnabled is then cleared and re-read from the connection, so it ends true
                // again if the server is still connected.
                if (button.UpdateAmazBuyButton(player, buttonpos, DeltaTime, false))
                {
                    Game1.ForceCheckStateSwitch = true;
                    Game1.SetNextGameState( GAMESTATE.InterstitialSetUp );
                    buttonEnabled = false;
                    CheckConnectionForButton(player);
                }
            }
        }

        public void DrawJunkMailInfoManager()
        {
            Bg.DrawBGroundPix(devicehandler.Offset);
            // The handler is drawn before the text, icon and button here, so those appear on top
            // of it.
            devicehandler.DrawBaseDevicePageHandler();
            simpleparagraphmanager.DrawSimpleParagraphManager(devicehandler.Offset + PositionOfText);
            Icon.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, devicehandler.Offset);
            if (buttonEnabled)
            {
                button.DrawAmazBuyButton(buttonpos + devicehandler.Offset);
            }
            else
            {
                // Drawn at the button's position, so the message takes the button's place.
                NoInternet.DrawSimpleParagraphManager(devicehandler.Offset + buttonpos);
            }
        }

        public void SetPositionsOnRotate()
        {
            simpleparagraphmanager.SetPositionsOnRotate();
            NoInternet.SetPositionsOnRotate();
            // The text is at (512,180), the icon centred at (512,480) and the button at (512,580).
            PositionOfText = new Vector2(512f, 180f);
            Icon.scale = Rendering.OrientationMath.GetScaleToMatchRotation(2f);
            Icon.vLocation = new Vector2(512f, 480f);
            Bg.SetPositiinsOnRotate();
            Icon.SetDrawOriginToCentre();
            button.SetPositionsOnRotate( Vector2.Zero);
            buttonpos = new Vector2(512f, 580f);
        }
    }
}
