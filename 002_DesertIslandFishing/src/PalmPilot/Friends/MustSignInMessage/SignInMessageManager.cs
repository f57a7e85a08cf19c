/*
 * Shows a message that the player must sign in (or that the server is not connected), along with a
 * back button. It lays itself out on construction and again on any frame where the orientation
 * flipped. Update returns true when the back button is pressed.
 */
using DesertIslandFishing.PalmPilot.Friends.DisplayName;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Friends.MustSignInMessage
{
    class SignInMessageManager
    {
        NotSignedInMesage notsgnedin;
        BackButtonAndHeading backbuttonheading;

        public SignInMessageManager(PartyScreenState partysceenstate, bool ServerNotConnected)
        {
            backbuttonheading = new BackButtonAndHeading(partysceenstate);
            notsgnedin = new NotSignedInMesage(partysceenstate, ServerNotConnected);
            SetPositionsOnRotate();
        }

        public bool UpdateSignInMessageManager(Vector2 Offset, Player player)
        {
            // Re-layout happens before hit-testing so the back button is tested at its new
            // position.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();

            }

            // This must match the 1024 shift in DrawSignInMessageManager.
            Offset.X += 1024;
            notsgnedin.UpdateNotSignedInMesage();

            return backbuttonheading.UpdateBackButtonAndHeading(player, Offset);
        }

        public void DrawSignInMessageManager(Vector2 Offset)
        {
            Offset.X += 1024;
            notsgnedin.DrawNotSignedInMesage(Offset);
            backbuttonheading.DrawBackButtonAndHeading(Offset);
        }
        public void SetPositionsOnRotate()
        {
            backbuttonheading.SetPositionsOnRotate();
            notsgnedin.SetPositionsOnRotate();
        }
    }
}
