/*
 * Shows a fixed message for the previous-day page when there is no event to collect. Localized
 * text 2103 is appended when the session is disconnected or the clock is not using server time.
 * Update does nothing, and drawing places the text at (512, 250) plus the offset.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI.NoEventYesterday
{
    class NoEventYesterdayManager
    {
        GeneralUI.DeviceInformation.SimpleParagraphManager simpleparagraph;
        public NoEventYesterdayManager()
        {
            var stringnow = "You did not enter an event yesterday, or the collection time has expired.";

            if(!Spring.Comms.SpringCommManager.Singleton.IsSessionConnected || !Game1.timemanager.IsCurrentlyUsingServerTime)
            {
                stringnow += SEngine.Localization.Localization.GetText(2103);
            }

            simpleparagraph = new GeneralUI.DeviceInformation.SimpleParagraphManager(stringnow);
        }

        public void UpdateNoEventYesterdayManager()
        {

        }
        public void DrawNoEventYesterdayManager(Vector2 Offset)
        {
            this.simpleparagraph.DrawSimpleParagraphManager(Offset + new Vector2(1024 / 2, 250) );
        }

        public void SetPositionsOnRotate()
        {
            this.simpleparagraph.SetPositionsOnRotate();
        }
    }
}
