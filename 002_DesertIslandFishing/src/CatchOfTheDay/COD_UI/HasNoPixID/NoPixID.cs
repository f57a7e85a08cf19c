/*
 * Shows a not-logged-in message above the Catch of the Day main page buttons. The constructor
 * picks the message text once. Each frame the owner calls UpdateHasNoPixID and DrawHasNoPixID.
 * SetPositionsOnRotate lays out the paragraph and the buttons together, and the constructor
 * already calls it once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using TaldeVan;
using Spring.Comms;
using DesertIslandFishing.CatchOfTheDay.COD_UI.TodaysEvent;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI.HasNoPixID
{
    /// <summary>
    /// Display a message saying that the user is not logged into server
    /// </summary>
    internal class NoPixID
    {
        /// <summary>
        /// Informative text
        /// </summary>
        private SimpleParagraphManager simpleparagraph;
        private COD_MainPageButtons codbuttns;
        public NoPixID(bool GenerateOWNClan = false)
        {
            string t = "To enter events, please log into an account server";
            // Either condition alone is enough to add a second part: the session is down, or
            // server time is not in use. The two parts are joined by "~~~".
            if((SpringCommManager.Singleton.IsSessionConnected == false) || (Game1.timemanager.IsCurrentlyUsingServerTime == false))
            {
                t += "~~~" + SEngine.Localization.Localization.GetText(2103);
            }
            // When set, this replaces the whole message, including any part appended above, so the
            // flag takes priority over the connection checks.
            if(GenerateOWNClan == true)
            {
                t = "Server creating profile, try again later";
            }
            simpleparagraph = new SimpleParagraphManager(t);

            codbuttns = new COD_MainPageButtons(false, false, true);
            // Lays out both parts during construction so the first draw already has positions.
            SetPositionsOnRotate();
        }
        public bool UpdateHasNoPixID(Player player, float DeltaTime)
        {
            simpleparagraph.UpdateSimpleParagraphManager();

            bool dontcare0 = false;
            bool dontcare1 = false;

            // The two out values are discarded, and the caller gets only the buttons' boolean
            // result.
            return codbuttns.UpdateCOD_MainPageButtons(player, DeltaTime, out dontcare0, out dontcare1);
        }
        public void DrawHasNoPixID(Vector2 Offset)
        {
            // The paragraph sits at the fixed point 512, 250 shifted by Offset, while the buttons
            // take Offset alone.
            simpleparagraph.DrawSimpleParagraphManager(new Vector2(512f, 250f) + Offset);

            codbuttns.DrawCOD_MainPageButtons(Offset);
        }
        public void SetPositionsOnRotate()
        {
            simpleparagraph.SetPositionsOnRotate();
            codbuttns.SetPositionsOnRotate();
        }
    }
}
