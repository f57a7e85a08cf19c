/*
 * Shows a fixed text message under a back button and heading. Update only tests the back button
 * and returns its result, while draw renders the heading and the message, both shifted 1024 pixels
 * right.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.PalmPilot.Friends.FishingClub
{
    class FishingClubManager
    {
        BackButtonAndHeading backbuttonheading;
        TextMessage textmessage ;

        public FishingClubManager()
        {
            backbuttonheading = new BackButtonAndHeading(PartyScreenState.FishingClub);
            textmessage = new TextMessage();
        }

        public bool UpdateFishingClubManager(Player player,Vector2 Offset)
        {
            bool ReturnValue = false;

            // This shift must match the one in DrawFishingClubManager so the back button is tested
            // where it is drawn.
            Offset.X += 1024;


            ReturnValue |= backbuttonheading.UpdateBackButtonAndHeading(player, Offset);

            return ReturnValue;
        }

        public void DrawFishingClubManager(Vector2 Offset)
        {
            Offset.X += 1024;
            backbuttonheading.DrawBackButtonAndHeading(Offset);
            textmessage.DrawTextMessage(Offset);

        }

        public void SetPositionsOnRotate()
        {
            textmessage.SetPositionsOnRotate();
            backbuttonheading.SetPositionsOnRotate();
        }

    }
}
