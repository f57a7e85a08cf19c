/*
 * A picker that offers one tappable icon per social platform the user can import friends from. The
 * icon list is built once, at construction, and only includes Facebook, and only if it is already
 * signed in; a later sign-in needs a new picker. The update returns the platform whose icon was
 * tapped, or None. Drawing hides icons that have scrolled above the panel top. The layout stacks
 * the icons vertically, centred horizontally, below the given header height.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using BrasaVel;
using Spring.Comms;
using Spring.UI.Panel.SubPanel.SocialLoginStatus;

namespace Spring.UI.Panel.SubPanel.AddFriendsFromSocial
{
    class AddFriendSourcePicker
    {
        List<SocialIcon> icons;
        public AddFriendSourcePicker(SocialManagerMain socialmanager)
        {
            icons = new List<SocialIcon>();
            if (socialmanager.GetIsSignedIn(SocialType.Facebook))
            {
                icons.Add(new SocialIcon(SocialType.Facebook));
            }
        }
        public SocialType UpdateSourcePickerManager(Player player, float DeltaTime, Vector2 Offset)
        {
            SocialType returnValue = SocialType.None;
            // Every icon is updated each frame, even after one reports a tap. If several report a
            // tap, the highest index wins.
            for (int i = 0; i < icons.Count; i++)
            {
                if (icons[i].UpdateSocialIcon(player, DeltaTime, Offset))
                {
                    returnValue = icons[i].GetSocialType();
                }
            }
            return returnValue;
        }
        public void DrawSourcePicker(Vector2 Offset, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            for (int i = 0; i < icons.Count; i++)
            {
                // An icon whose Y, after the offset, lies above the panel's start Y is not drawn,
                // so it never covers the header while sliding.
                if (icons[i].vLocation.Y + Offset.Y >= rootPanel.GetPanelStartY())
                {
                    icons[i].DrawSocialIcon(Offset, spritebatch);
                }
            }
        }
        public void SetPositionsOnRotate(Vector2 frameSize, Vector2 frameTopLeft, float panelHeight)
        {
            float frameXCentre = frameTopLeft.X + (frameSize.X*0.5f);
            // The caller passes the header height here, so the stack starts just below the header,
            // not at the centre of the frame.
            float yCentre = frameTopLeft.Y + panelHeight;

            // The Y values advance by 20, then half an icon, then the icon's Y is placed, then
            // another half icon plus 20. For two icons of scaled height 40, the first is at
            // base+40 and the second at base+100.
            float yOffset = 20f;
            for (int i = 0; i < icons.Count; i++)
            {
                float height = icons[i].DrawRect.Height * icons[i].scale * 0.5f;
                yOffset += height;
                icons[i].SetPositionsOnRotate();
                // X is the frame centre minus half the scaled width, which centres the icon across
                // the frame.
                icons[i].vLocation.X = frameXCentre - icons[i].DrawRect.Width * icons[i].scale * 0.5f;
                icons[i].vLocation.Y = yCentre + yOffset;
                yOffset += height + 20f;
            }
        }
    }
}
