/*
 * Wraps the social sign-in status buttons and shifts them vertically at draw time by the lerp
 * value times 768 pixels. Update advances the lerp and passes input through. Through
 * LinkedGameSocialPressed it reports which linked-game button was pressed.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Spring.Comms;

namespace DesertIslandFishing.PalmPilot.Friends.SocialSigninSTatuses
{
    class SignedInButtonsHolder
    {
        SocialSignInStatusesManager soialsignedinstatusmanager;

        LerpHandler_Float lerper;
        public SignedInButtonsHolder(Player player)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3);

            soialsignedinstatusmanager = new SocialSignInStatusesManager(player);
        }

        public void UpdaetSignedInButtonsHolder(Player player, float DeltaTime, Vector2 Offset,out SocialType LinkedGameSocialPressed)
        {
            // The status buttons are updated at the unshifted offset, while drawing adds the lerp
            // shift.
            lerper.UpdateLerpHandler(DeltaTime);

            soialsignedinstatusmanager.UpdateSocialSignInStatusesManager(player,DeltaTime,Offset,out LinkedGameSocialPressed);
        }

        public void DrawSignedInButtonsHolder(Vector2 Offset)
        {
            Offset.Y += lerper.Value * 768f;

            soialsignedinstatusmanager.DrawSocialSignInStatusesManager(Offset);
        }

        public void  SetPositionsOnRotate(float Top, float StartX, float OffsetToTopButton)
        {
            soialsignedinstatusmanager.SetPositinsOnRotate(Top, StartX, OffsetToTopButton);
        }

    }
}
