/*
 * Base for modal popups: a centred frame holding wrapped message text and a row of buttons over a
 * darkened backdrop, which slides in from below and back out. A float lerp drives the slide: its
 * value times the screen height gives the vertical offset, so 1 is off screen and 0 is in place.
 * Activate and Deactivate reverse both the slide and the backdrop fade. Derived popups call
 * UpdatePopUp and UpdatePopUpButtons and act on button indices, while the queue manager handles
 * the dismiss button and drops the popup once PopUpDismissed is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using BrasaVel;
using SEngine.Text;
using SEngine.Rendering;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Factory;
using Spring.UI.Localization;
using Spring.UI.Themes;

namespace Spring.UI.Popup
{
    class PopupDialogBase
    {
        BlackOut blackout;
        FrameInterface frame;
        internal List<ButtonInterface> buttons;
        int dismissButtonIndex;
        string Message;
        ParagraphTeletext Paragraph;
        Vector2 LinePos;
        LerpHandler_Float lerper;

        /// <summary>
        /// Animated waiting text, shown instead of the message and buttons while dismissal is
        /// blocked.
        /// </summary>
        WaitingRenderer waitRender;
        bool BlockDismiss;

        public PopupDialogBase(string message)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3);

            Message = message;
            waitRender = new WaitingRenderer();
            frame = FrameFactory.CreateFrame(512, 384, true);
            if (ThemeManager.CurrentTheme.ButtonStyle == UIButtonStyle.SIMPLE)
            {
                frame.SetColour(ThemeManager.CurrentTheme.PopupFrameColour);
            }

            frame.SetPositionsOnRotate();

            // This fixed centring is overwritten by SetPositionsOnRotate at the end of the
            // constructor, which re-centres the frame on the reference screen resolution.
            frame.SetLocation(new Vector2(512f - frame.GetWidth() * 0.5f, 384f - frame.GetHeight() * 0.5f));
            blackout = new BlackOut();
            blackout.SetAlpha(false, 0.2f, 0, 0.7f);

            dismissButtonIndex = -1;

            buttons = new List<ButtonInterface>();

            // Builds the message paragraph and the button layout, so Paragraph is set before any
            // draw call.
            SetPositionsOnRotate();
        }

        public PopupDialogBase(string message, float dialogWidth, float dialogHeight)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1, 0, 3);

            Message = message;
            waitRender = new WaitingRenderer();
            frame = FrameFactory.CreateFrame(dialogWidth, dialogHeight, true);
            if (ThemeManager.CurrentTheme.ButtonStyle == UIButtonStyle.SIMPLE)
            {
                frame.SetColour(ThemeManager.CurrentTheme.PopupFrameColour);
            }

            frame.SetPositionsOnRotate();

            frame.SetLocation(new Vector2(512f - frame.GetWidth() * 0.5f, 384f - frame.GetHeight() * 0.5f));
            blackout = new BlackOut();
            blackout.SetAlpha(false, 0.2f, 0, 0.7f);

            dismissButtonIndex = -1;

            buttons = new List<ButtonInterface>();

            SetPositionsOnRotate();
        }

        public void SetBlockDismiss(bool block)
        {
            BlockDismiss = block;
        }

        public void SetMessage(string text)
        {
            // Upper-cased for caps themes, then laid out again so the paragraph shows the new
            // text.
            Message = text;
            if (ThemeManager.CurrentTheme.RenderTextInCaps)
            {
                Message = Message.ToUpper();
            }
            SetPositionsOnRotate();
        }

        public void SetErrorMessage(ServerCommunicationErrorType error)
        {
            // Falls back to the unknown-error text for any unlisted value. The paragraph is not
            // rebuilt here, so the text appears after the next SetPositionsOnRotate.
            Message = TextDB.GetText(StringID.ErrorUnknown);
            switch (error)
            {
                case ServerCommunicationErrorType.TimeOut:
                    Message = TextDB.GetText(StringID.ErrorTimeOut);
                    break;

                case ServerCommunicationErrorType.NoInternetConnection:
                    Message = TextDB.GetText(StringID.ErrorInternet);
                    break;

                case ServerCommunicationErrorType.NotConnectedToSpringServer:
                    Message = TextDB.GetText(StringID.ErrorNoServer);
                    break;

                case ServerCommunicationErrorType.UnknownError:
                    Message = TextDB.GetText(StringID.ErrorUnknown);
                    break;
            }
        }

        /// <summary>
        /// Each add lays out every button again. Marking a later button as dismiss replaces the
        /// earlier index, since only one is tracked.
        /// </summary>
        public void AddButton(string buttonText, bool isDismissButton = false)
        {
            ButtonInterface button = ButtonFactory.CreateButton(buttonText,DefaultButtonLength.COUNT, 150);
            buttons.Add(button);
            if (isDismissButton)
            {
                dismissButtonIndex = buttons.Count - 1;
            }
            SetPositionsOnRotate();
        }

        public void RemoveAllButtons()
        {
            dismissButtonIndex = -1;
            buttons.Clear();
            SetPositionsOnRotate();
        }

        public void Activate()
        {
            lerper.SetLerp(true, 1, 0, 3);
            blackout.SetAlpha(false, 0.2f, 0, 0.7f);
        }

        public virtual void Deactivate()
        {
            lerper.SetLerp(true, 0, 1, 3);
            blackout.SetAlpha(false, 0.2f, 0.7f, 0);
        }

        /// <summary>
        /// True only after a Deactivate, once the slide has fully reached the off-screen value; a
        /// new popup targets 0, so it never reads as dismissed on arrival.
        /// </summary>
        public bool PopUpDismissed()
        {
            return lerper.TargetValue == 1 && lerper.Value == 1;
        }

        public void UpdatePopupDismissButton(Player player, float deltaTime, ref bool backButtonPressed)
        {
            // A blocked popup swallows the back press by clearing the caller's flag, so nothing
            // else acts on it this frame.
            if (BlockDismiss && backButtonPressed)
            {
                backButtonPressed = false;
            }

            if (!BlockDismiss && dismissButtonIndex > -1)
            {
                buttons[dismissButtonIndex].Update(deltaTime);

                Vector2 LerpOffset = new Vector2(0, lerper.Value * 768);
                // The false check only highlights the dismiss button; the true check, or a back
                // press, starts the slide-out. This runs whatever the slide progress, unlike the
                // other buttons.
                if (buttons[dismissButtonIndex].CheckTouch(player, LerpOffset, false))
                {
                    buttons[dismissButtonIndex].SetIsMouseOver(true);
                }
                else if (buttons[dismissButtonIndex].CheckTouch(player, LerpOffset, true) || backButtonPressed)
                {
                    Deactivate();
                }
            }
        }

        public virtual void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            lerper.UpdateLerpHandler(deltaTime);

            blackout.UpdateBlackOut(deltaTime);
            frame.UpdateFrame(deltaTime);

            // The waiting animation only advances while dismissal is blocked.
            if (BlockDismiss)
            {
                waitRender.UpdateWaitingRenderer(deltaTime);
            }
        }

        //return -1 if no buttons in waiting state are pressed, else return button that was pressed
        internal void UpdatePopUpButtons(Player player, float deltatime, out int buttonPressed)
        {
            buttonPressed = -1;

            Vector2 LerpOffset = new Vector2(0, lerper.Value * Sengine.ReferenceScreenRes.Y);
            // Buttons respond only when the popup is fully in place and not leaving, so taps
            // during a slide are ignored; the highest matching index wins.
            if (lerper.Value == 0 && lerper.TargetValue == 0)
            {
                //do buttons only when lerp =0 and lerp target is 0
                if (!BlockDismiss)
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        buttons[i].Update(deltatime);
                        if (buttons[i].CheckTouch(player, LerpOffset, false))
                        {
                            buttons[i].SetIsMouseOver(true);
                        }
                        else if (buttons[i].CheckTouch(player, LerpOffset, true))
                        {
                            buttonPressed = i;
                        }
                    }
                }

                // Once the popup is in place, the first touch point is moved far off screen on
                // every update, even when buttons are blocked, so UI updated later in the same
                // frame sees no touch.
                player.touchinput.MultiTouchTouchLocations[0] = new Vector2(-1000, -1000);
            }
        }

        public virtual void DrawPopUp(SpringFont springfont, SpriteBatch spritebatch)
        {
            blackout.DrawBlackOut(spritebatch);

            // Frame, text and buttons share the slide offset; the backdrop does not move.
            Vector2 LerpOffset = new Vector2(0, lerper.Value * Sengine.ReferenceScreenRes.Y);
            frame.DrawFrame(LerpOffset, spritebatch);

            if (BlockDismiss)
            {
                waitRender.DrawWaitingRenderer(LerpOffset, springfont, spritebatch);
            }
            else
            {
                Paragraph.DrawParagraphTeletext(springfont, spritebatch, frame.GetLocation() + LerpOffset + LinePos, true);

                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].DrawButton(LerpOffset, springfont, spritebatch);
                }
            }
        }

        public virtual void SetPositionsOnRotate()
        {
            frame.SetPositionsOnRotate();

            // The frame is centred on the reference resolution. For example, a 600-wide frame on a
            // reference width of 1024 starts at X 212.
            frame.SetLocation(new Vector2(Sengine.ReferenceScreenRes.X * 0.5f - frame.GetWidth() * 0.5f, Sengine.ReferenceScreenRes.Y * 0.5f - frame.GetHeight() * 0.5f));

            // Buttons sit 50 units above the frame's bottom edge.
            float ButtonsY = frame.GetLocation().Y + frame.GetHeight() - 50f;
            //set up buttons
            if (buttons != null && buttons.Count > 0)
            {
                // Buttons are spread evenly across the frame at multiples of width / (count + 1).
                // For example, two buttons on a 600-wide frame sit 200 and 400 from its left edge.
                float gap = frame.GetWidth() / (buttons.Count() + 1);
                float Addition = gap;

                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].SetPositionsOnRotate(1f);
                    buttons[i].SetLocation(new Vector2(frame.GetLocation().X + gap, ButtonsY));
                    gap += Addition;
                }
            }

            float MaxWidth = 150f;
            float scale = OrientationMath.GetScaleToMatchRotation(3f, false);
            // A new paragraph is built on each call, so message changes and rotations both rebuild
            // the text layout.
            Paragraph = new ParagraphTeletext(false);

            if (ThemeManager.CurrentTheme.RenderTextInCaps)
            {
                Message = Message.ToUpper();
            }

            float hei = Paragraph.SetUpParagraph(AssetContainer.Font, Message, OrientationMath.GetScaleToMatchRotation(MaxWidth, true), scale, TextSettings.LineHeightMultiplier);
            Paragraph.AutoCompleteParagraph();
            Paragraph.linemaker.SetAllColours(ThemeManager.CurrentTheme.PopupTextColour);
            Paragraph.linemaker.UpperCase = ThemeManager.CurrentTheme.RenderTextInCaps;
            // LinePos is relative to the frame: horizontally centred, and shifted up by half the
            // text height hei so the paragraph is vertically centred.
            LinePos = new Vector2(frame.GetWidth() * 0.5f, frame.GetHeight() * 0.5f - hei * 0.5f);

            waitRender.SetPositionsOnRotate();
        }
    }
}
