/*
 * Holds a frame with a party button, and slides it vertically at draw time by the lerp value times
 * 768 pixels. After a 0.15-second delay the lerp runs. The party button is only updated and drawn
 * when FlagSettings.AllowFriendsList is true. The frame's location is set by SetPositionsOnRotate.
 */
using DesertIslandFishing.PalmPilot.Friends.Party;
using DesertIslandFishing.PalmPilot.FreindDisplayManager;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.PalmPilot.Friends.GoToOtherPage
{
    class GoToOtherPagemanager
    {


        PartyButton partybutton;
        FrameThing framething;
        LerpHandler_Float lerper;

        public GoToOtherPagemanager(Player player)
        {
            partybutton = new PartyButton(player);
            framething = new FrameThing();

            lerper = new LerpHandler_Float();
            // The lerp value scales a 768-pixel vertical shift in DrawGoToOtherPagemanager.
            lerper.SetLerp(true, 1, 0, 3);
            lerper.SetDelay(0.15f);
        }

        public void UpdateGoToOtherPagemanager(Player player, float DeltaTime, Vector2 Offset, out FriendButtonType ViewFriendsButtonType)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            if(FlagSettings.AllowFriendsList == true)
            {
            // Hit-testing uses the frame location without the lerp shift, so the button responds
            // at its resting position even while it is drawn sliding.
            partybutton.UpdatePartyButton(player, DeltaTime,
                Offset + framething.vLocation, out ViewFriendsButtonType);
            }
            else
            {
                // The out parameter must be set on every path.
                ViewFriendsButtonType = FriendButtonType.None;
            }

        }

        public void DrawGoToOtherPagemanager(Vector2 Offset)
        {
            Offset.Y += lerper.Value * 768f;
            framething.DrawFrameThing(Offset);

            if (FlagSettings.AllowFriendsList == true)
            {
            partybutton.DrawPartyButton(Offset + framething.vLocation);
            }
        }

        public void SetPositionsOnRotate(float Top,float XPos, float OffsetToTopButton)
        {
            partybutton.SetPositionsOnRotate(OffsetToTopButton);
            framething.SetPositionsOnRotate();

            // The location is assigned after the frame's own layout call.
            framething.vLocation = new Vector2(XPos, Top);
        }

    }
}
