/*
 * Shows today's "no active events" page: a message paragraph plus a button row that holds only the
 * previous-day button, centred because it is built with every option off. When the session is
 * disconnected or the clock is not using server time, localized text 2103 is appended. Update
 * returns whether the previous-day button was pressed.
 */
using DesertIslandFishing.CatchOfTheDay.COD_UI.TodaysEvent;
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI.NoEventToday
{
    class NoEventodayManager
    {
        GeneralUI.DeviceInformation.SimpleParagraphManager simpleparagraph;

        COD_MainPageButtons codbuttns;
        public NoEventodayManager()
        {
            var stringnow = "There are currently no active events";

            if (!Spring.Comms.SpringCommManager.Singleton.IsSessionConnected|| !Game1.timemanager.IsCurrentlyUsingServerTime)
            {
                stringnow += "~~~" + SEngine.Localization.Localization.GetText(2103);
            }

            simpleparagraph = new GeneralUI.DeviceInformation.SimpleParagraphManager(stringnow);
            // With both buttons off, SetPositionsOnRotate centres the previous-day button at X
            // 512.
            this.codbuttns = new COD_MainPageButtons(false, false, false);
            this.SetPositionsOnRotate();
        }

        public bool UpdateNoEventodayManager(Player player, float DeltaTime)
        {
            this.simpleparagraph.UpdateSimpleParagraphManager();

            bool hafd;bool sda;
            // The enter and more-info outputs are discarded because those buttons are not created
            // here.
            return this.codbuttns.UpdateCOD_MainPageButtons(player, DeltaTime,out hafd, out sda);
        }

        public void DrawNoEventodayManager(Vector2 Offset)
        {
            this.simpleparagraph.DrawSimpleParagraphManager(new Vector2(1024 / 2, 250) + Offset);
            this.codbuttns.DrawCOD_MainPageButtons(Offset);
        }

        public void SetPositionsOnRotate()
        {
            this.simpleparagraph.SetPositionsOnRotate();
            this.codbuttns.SetPositionsOnRotate();
        }
    }
}
