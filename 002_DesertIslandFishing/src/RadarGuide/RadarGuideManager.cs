/*
 * Runs the radar guide device screen. A device frame supplies the slide offset and close state,
 * and the background and main info page draw at that offset. A help guide page manager is created
 * the first time the main page asks for it, then updated and drawn on top from then on. If a
 * character switch was chosen, exit is blocked, and once the device finishes closing the game
 * fades to the character swap state.
 */
using DesertIslandFishing.HeroSelection.HeroInfo;
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace DesertIslandFishing.RadarGuide
{
    class RadarGuideManager
    {
        DesertIslandFishing.GeneralUI.DeviceStuff.BaseDevicePageHandler device;
        BGroundPix Bg;

        DesertIslandFishing.RadarGuide.HelpGuide.GuidePageManager guidepagemanager = null;

        RadarGuide.MainInfoPage.MainInfoPageManager mainInfoPage;

        public RadarGuideManager(Player player)
        {
            // Static values are reset here so a switch request or guide offset from an earlier
            // visit does not carry over.
            DesertIslandFishing.RadarGuide.MainInfoPage.HeroToUse.SwitchCharactersOnExit = false;
            DesertIslandFishing.RadarGuide.HelpGuide.GuidePageManager.CurrentOffsetForMainPage = 0;

            device = new  DesertIslandFishing.GeneralUI.DeviceStuff.BaseDevicePageHandler(false); 
            Bg = new BGroundPix();
            mainInfoPage = new RadarGuide.MainInfoPage.MainInfoPageManager(player);

            SetPositionsOnRotate();
        }

        public void UpdateRadarGuideManager(float DeltaTime,Player player, Player[] players, Microsoft.Xna.Framework.Content.ContentManager contentmanager)
        {
            if (SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            // The request is checked every frame, so BlockExit stays set once a switch is chosen.
            if (RadarGuide.MainInfoPage.HeroToUse.SwitchCharactersOnExit)
            {
                device.BlockExit = true;
            }

            bool FinishedClosing;
            device.UpdateBaseDevicePageHandler(DeltaTime, player, out FinishedClosing);


            if (RadarGuide.MainInfoPage.HeroToUse.SwitchCharactersOnExit && FinishedClosing)
            {
                Game1.screenfade.BeginFade(true);
                Game1.SetNextGameState(GAMESTATE.CharacterSwap);
            }

            if (mainInfoPage.UpdateMainInfoPageManager(device.Offset, player, DeltaTime, device, players, contentmanager))
            {
                if (guidepagemanager == null)
                {
                    // Built once with player one and reused; later requests only reset it to page
                    // 1.
                    guidepagemanager = new HelpGuide.GuidePageManager(players[0]);
                }

                guidepagemanager.SetPage(1,false,Bg);
                isViewing = true;

            }

            bool IMGUIHasCausedAction = player.player.touchinput.DragActive;

            if (isViewing)
            {
                guidepagemanager.UpdateGuidePageManager(DeltaTime, player,device.Offset, Bg);
            }

        }

        /// <summary>
        /// Once set, the guide keeps updating and drawing for the rest of this screen's life.
        /// </summary>
        bool isViewing = false;

        static Vector2 Ext;
        public void DrawRadarGuideManager()
        {
            Bg.DrawBGroundPix(device.Offset);
            // Shifts the main page horizontally by the guide's static offset.
            Ext.X = DesertIslandFishing.RadarGuide.HelpGuide.GuidePageManager.CurrentOffsetForMainPage;
            mainInfoPage.DrawMainInfoPageManager(device.Offset + Ext);

            if (isViewing)
            {
                guidepagemanager.DrawGuidePageManager(device.Offset);
            }

            device.DrawBaseDevicePageHandler();
        }

        void SetPositionsOnRotate()
        {
            Bg.SetPositiinsOnRotate();

            // Null until the guide is first opened.
            if (guidepagemanager != null)
            {
                guidepagemanager.SetPositionsOnRotate();
            }
        }

    }
}
