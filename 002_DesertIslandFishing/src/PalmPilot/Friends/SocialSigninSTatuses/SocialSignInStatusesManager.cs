/*
 * Shows one sign-in status icon per social service on the friends page and acts on taps. The
 * constructor picks the icons, UpdateSocialSignInStatusesManager syncs each icon's lit state with
 * the player's social manager every frame and either starts a sign-in or reports a Game Centre tap
 * through its out value, and SetPositinsOnRotate stacks the icons in a column.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using Spring.Comms;

namespace DesertIslandFishing.PalmPilot.Friends.SocialSigninSTatuses
{
    /// <summary>
    /// The sign-in status icons on the friends main page: the platform's game service and
    /// Facebook, lit when linked. Tapping an unlinked one starts its sign-in; tapping Game Center
    /// opens its linked-game panel.
    /// </summary>
    class SocialSignInStatusesManager
    {
        List<SocialIcon> icons;

        public SocialSignInStatusesManager(Player player)
        {
            icons = new List<SocialIcon>();
            SocialType platform = BrasaVel.SocialManagerMain.GetBestSocialTypeForThisPlatform();
            // The platform's own service is added only when it is neither None nor Facebook, so
            // Facebook is never listed twice and always comes last.
            if (platform != SocialType.None && platform != SocialType.Facebook)
                icons.Add(new SocialIcon(platform, player));
            icons.Add(new SocialIcon(SocialType.Facebook, player));
        }

        public void UpdateSocialSignInStatusesManager(Player player, float DeltaTime, Vector2 Offset, out SocialType LinkedGameSocialPressed)
        {
            LinkedGameSocialPressed = SocialType.None;
            for (int i = 0; i < icons.Count; i++)
            {
                bool has = player.socialmanager.HasThisSocialType(icons[i].socialtype);
                // SetHasSocial is called only when the linked state changes, not on every frame.
                if (has != icons[i].GetHasThisSocial())
                    icons[i].SetHasSocial(has);

                if (icons[i].UpdateSocialIcon(player, DeltaTime, Offset))
                {
                    // A Game Centre tap is only reported to the caller, whether or not it is
                    // linked; other icons start a sign-in only when not already signed in, so
                    // tapping a signed-in one does nothing.
                    if (icons[i].socialtype == SocialType.IOS_GameCentre)
                    {
                        LinkedGameSocialPressed = SocialType.IOS_GameCentre;
                    }
                    else if (!player.socialmanager.GetIsSignedIn(icons[i].socialtype))
                    {
                        player.socialmanager.SignInTo(icons[i].socialtype, false);
                    }
                }
            }
        }

        public void DrawSocialSignInStatusesManager(Vector2 Offset)
        {
            for (int i = 0; i < icons.Count; i++)
            {
                icons[i].DrawSocialIcon(Offset);
            }
        }

        /// <summary>
        /// Icons stack down from Top, centred on StartX.
        /// </summary>
        public void SetPositinsOnRotate(float Top, float StartX, float OffsetToTopButton)
        {
            // Same half-slot stacking as the friends buttons: icon 0 at Top + OffsetToTopButton +
            // 0.5 × spacer, icon 1 at + 1.5 × spacer.
            float spacer = OrientationMath.GetVerticalBetweenObjects(110);
            for (int i = 0; i < icons.Count; i++)
            {
                icons[i].SetPositinsOnRotate();
                icons[i].vLocation = new Vector2(StartX, Top + OffsetToTopButton + spacer * (i + 0.5f));
            }
        }
    }
}
