/*
 * Draws one social-network icon as a tappable sprite, dimmed when the player has not linked that
 * network. Its sprite rectangle is picked from the social type. The linked state is read once at
 * construction: from the sign-in status for Google Play Services and Game Center, and from the
 * user's stored social pair for the other types. Each update tracks whether the touch is over the
 * icon and reports a tap when the touch lifts while it was over; drawing darkens and nudges the
 * icon during that hover.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using SEngine.Player;
using SEngine;
using BrasaVel;
using SEngine.Rendering;

namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    class SocialIcon : GameObject
    {
        /// <summary>
        /// Shared tint and alpha for linked (bright) and unlinked (dark) icons; changing them
        /// affects every icon coloured afterwards.
        /// </summary>
        internal static Vector3 IconColourBright = Vector3.One;
        internal static Vector3 IconColourDark = new Vector3(0.3f, 0.3f, 0.3f);
        internal static float IconAlphaBright = 1;
        internal static float IconAlphaDark = 0.4f;


        SocialType socialType;
        bool MouseOver;
        bool HasThisSocial;

        public SocialIcon(SocialType type, SocialManagerMain socialmanager)
        {
            socialType = type;
            if (socialType == SocialType.GooglePlayServices || socialType == SocialType.IOS_GameCentre)
            {
                HasThisSocial = socialmanager.GetIsSignedIn(socialType);
            }
            else
            {
                socialmanager.GetUser().GetThisSocialPair(socialType, out HasThisSocial);
            }
            InitDrawRect();
            scale = 3;
            if (!HasThisSocial)
            {
                SetAllColours(IconColourDark);
                SetAlpha(IconAlphaDark);
            }
        }

        /// <summary>
        /// Sets only the type and sprite rectangle, leaving scale, colour and alpha untouched and
        /// the linked flag false.
        /// </summary>
        public SocialIcon(SocialType type)
        {
            socialType = type;
            InitDrawRect();
        }

        void InitDrawRect()
        {
            // Types without a case leave DrawRect as it was.
            switch (socialType)
            {
                case SocialType.Facebook:
                    DrawRect = AssetContainer.FacebookIconDrawRect;
                    break;
                case SocialType.GooglePlayServices:
                    DrawRect = AssetContainer.GooglePlayIconDrawRect;
                    break;
                case SocialType.IOS_GameCentre:
                    DrawRect = AssetContainer.IOSGameCenterIconDrawRect;
                    break;
                case SocialType.Selvanex:
                    DrawRect = AssetContainer.PixonaIconDrawRect;
                    break;
                case SocialType.Vikings_UID:
                    DrawRect = AssetContainer.VikingsIconDrawRect;
                    break;
                case SocialType.CampaignClicker_UID:
                    DrawRect = AssetContainer.CampaignClickerIconDrawRect;
                    break;
                case SocialType.DIF_UID:
                    DrawRect = AssetContainer.FishingIconDrawRect;
                    break;
            }
        }

        public bool UpdateSocialIcon(Player player, float DeltaTime, Vector2 Offset)
        {
            // A touch X of 0 or below counts as no touch. While touching, the hover flag follows
            // whether the point lies inside the scaled rectangle, so sliding off the icon cancels
            // the tap.
            if (player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                if (MathStuff.CheckPointCollision(false, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.touchinput.MultiTouchTouchLocations[0]))
                {
                    MouseOver = true;
                }
                else
                {
                    MouseOver = false;
                }
            }
            else
            {
                // The tap fires on the first update after the touch lifts while hovering, and the
                // flag is cleared so it fires only once.
                if (MouseOver)
                {
                    MouseOver = false;
                    return true;
                }
            }
            return false;
        }

        public void DrawSocialIcon(Vector2 Offset, SpriteBatch spritebatch)
        {
            Color col = GetColour();
            if (MouseOver)
            {
                // Shifting each channel right by one halves it (255 becomes 127), and the 2-pixel
                // offset makes the icon look pressed in.
                col.R = (byte)(col.R >> 1);
                col.G = (byte)(col.G >> 1);
                col.B = (byte)(col.B >> 1);
                Offset += new Vector2(2f, 2f);
            }
            Draw(spritebatch, AssetContainer.SocialSprite, vLocation + Offset, scale, Rotation, true, DrawRect, fAlpha, col);
        }

        public SocialType GetSocialType()
        {
            return socialType;
        }

        public bool GetHasSocial()
        {
            return HasThisSocial;
        }

        /// <summary>
        /// Switches between the bright and dark tint and alpha, so the icon reflects a link change
        /// made after construction.
        /// </summary>
        public void SetHasSocial(bool hasSocial)
        {
            HasThisSocial = hasSocial;
            if (HasThisSocial)
            {
                SetAllColours(IconColourBright);
                SetAlpha(IconAlphaBright);
            }
            else
            {
                SetAllColours(IconColourDark);
                SetAlpha(IconAlphaDark);
            }
        }

        public void SetPositionsOnRotate()
        {
            // Recomputes the scale from the same base of 3 that the constructor uses.
            scale = OrientationMath.GetScaleToMatchRotation(3, false);
        }
    }
}
