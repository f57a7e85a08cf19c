/*
 * Lets the player type a friend code on an on-screen keyboard and submit it, with an instruction
 * paragraph drawn above the keyboard. The view is placed one reference screen away from the offset
 * it is given: below in landscape, to the right in portrait. It comes into view only when the
 * parent page shifts its offset by one screen the other way. SetPositionsOnRotate builds the
 * paragraph, so it must run before the first Draw. When the keyboard reports a confirm, the typed
 * string is passed to an AddFriendWithCodePopup on the shared popup queue.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Keyboard;
using Spring.UI.Localization;
using Spring.UI.Popup;
using static SEngine.Sengine;
using SEngine;
using SEngine.Player;
using SEngine.Text;
using BrasaVel;
using System;
using static SEngine.Rendering.OrientationMath;
using Spring.UI.Themes;

namespace Spring.UI.Panel.SubPanel.FriendCode
{
    class AddFriendWithCodeManager
    {
        KeyboardLayoutHolder keyboardlayoutholder;

        ParagraphTeletext teletext;
        Vector2 LinePos;

        Boolean ShowingWaitScreen = false;

        public AddFriendWithCodeManager(PanelBase rootPanel, SocialManagerMain socialmanager)
        {
            keyboardlayoutholder = new KeyboardLayoutHolder(12, rootPanel);
            bool FoundLocal = false;
            // Looks up the player's own FriendCode pair; when it is not found, SetYourOwnCode is
            // skipped and the keyboard gets no own code.
            SocialPair localPair = socialmanager.GetUser().GetThisSocialPair(Comms.SocialType.FriendCode, out FoundLocal);
            if (FoundLocal)
            {
                keyboardlayoutholder.SetYourOwnCode(localPair.UID);
            }

            ShowingWaitScreen = false;
        }
        
        public Boolean UpdateAddFriendWithCodeManager(float DeltaTime, Vector2 Offset, Player player, SocialManagerMain socialmanager)
        {
            if(Orientation.IsLandscape)
            {
                // Worked example in landscape: the parent adds ReferenceScreenRes.Y times its lerp
                // value of -1, and this line adds ReferenceScreenRes.Y back, so the net shift is
                // zero and the view sits on screen.
                Offset.Y += ReferenceScreenRes.Y;
            }
            else
            {
                Offset.X += ReferenceScreenRes.X;
            }

            bool areWeStillOpen = false;

            if(ShowingWaitScreen)
            {
                if(areWeStillOpen)
                {
                    return true;
                }

                return false;
            }

            // The confirm flag comes out of the keyboard update, and on each frame it is set a new
            // popup is queued with the current string.
            keyboardlayoutholder.UpdateKeyLayoutHolder(player, Offset, DeltaTime, out bool HasBeenConfirmed);

            if(HasBeenConfirmed)
            {
                AddFriendWithCodePopup popup = new AddFriendWithCodePopup(keyboardlayoutholder.CurrentString, socialmanager);
                PopupQueueManager.Singleton.AddPopupToQueue(popup);
            }

            return false;
        }

        public void DrawAddFriendWithCodeManager(Vector2 Offset, Texture2D gameSprite, SpringFont springfont, SpriteBatch spritebatch)
        {
            if (Orientation.IsLandscape)
            {
                Offset.Y += ReferenceScreenRes.Y;
            }
            else
            {
                Offset.X += ReferenceScreenRes.X;
            }

            // teletext is null until SetPositionsOnRotate has run.
            teletext.DrawParagraphTeletext(springfont, spritebatch, Offset + LinePos);

            keyboardlayoutholder.DrawKeyLayoutHolder(spritebatch, gameSprite, springfont, Offset);
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            teletext = new ParagraphTeletext(false);
            float scale = GetScaleToMatchRotation(3, false);
            float width = 300;
            if(Orientation.IsLandscape == false)
            {
                width = 200;
            }
            teletext.SetUpParagraph(AssetContainer.Font, TextDB.GetText(StringID.AddInstructions), GetScaleToMatchRotation(width, true), scale, TextSettings.LineHeightMultiplier);
            teletext.SetUpperCase(ThemeManager.CurrentTheme.RenderTextInCaps);
            teletext.AutoCompleteParagraph();
            
            teletext.linemaker.SetAllColours(ThemeManager.CurrentTheme.TextColour);

            LinePos = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() + 50);

            keyboardlayoutholder.SetPositionsOnRotate(rootPanel);
        }
    }
}
