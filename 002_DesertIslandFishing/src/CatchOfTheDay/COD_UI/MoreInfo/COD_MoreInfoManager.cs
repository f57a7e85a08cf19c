/*
 * Builds the more-info page from three parts: how-to-play text, the Winner's Island entry button
 * and a back button. Update runs them in that order and returns only the back button's result, so
 * the caller learns when to leave. Entering Winner's Island is handled entirely inside the entry
 * button. Draw uses the same order with no offset, and SetPositionsOnRoate must run again whenever
 * the layout is redone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI.MoreInfo
{
    internal class COD_MoreInfoManager
    {
        /// <summary>
        /// How to play information instructions
        /// </summary>
        private HowToPlay howto;
        /// <summary>
        /// To go back without taking action
        /// </summary>
        private AmaBackButton goBackButton;
        /// <summary>
        /// Button to enter the winners island competition
        /// </summary>
        private CODEntryButton codentrybutton;
        public COD_MoreInfoManager(Player player)
        {
            howto = new HowToPlay();
            goBackButton = new AmaBackButton();
            codentrybutton = new CODEntryButton(player);
            // Lays out the parts before the first draw; this also gives the entry button the
            // Location it needs before it can draw.
            SetPositionsOnRoate();
        }
        public bool UpdateCOD_MoreInfoManager(Player player, float DeltaTime)
        {
            howto.UpdateHowToPlay();
            codentrybutton.UpdateCODEntryButton(player, DeltaTime);
            // The back button is checked last, after the entry button may already have started the
            // Winner's Island transition in the same frame.
            return goBackButton.UpdateAmaBackButton(player, Vector2.Zero);
        }
        public void DrawCOD_MoreInfoManager()
        {
            howto.DrawHowToPlay(Vector2.Zero);
            codentrybutton.DrawCODEntryButton();
            goBackButton.DrawAmaBackButton(Vector2.Zero);
        }
        public void SetPositionsOnRoate()
        {
            goBackButton.SetPositionsOnRotate(MobileDeviceFrame.TopSpace + 120f);
            // Location is set before the button's own layout because all of its internal offsets
            // are measured from this point.
            codentrybutton.Location = new Vector2(512f, 400f);
            codentrybutton.SetPositionsOnRotate();
            howto.SetPositionsOnRotate();
        }
    }
}
