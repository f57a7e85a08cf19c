/*
 * Factories pick the message type and fill in a localized heading when the caller gives none, and
 * the button always reads the localized OK. SetLayout must run with the screen size before the
 * message is updated or drawn, since both use Panel and ButtonRect; until then these are empty
 * rectangles that no tap hits. Update polls the player's first released tap and the controller's A
 * button. Draw layers a dark overlay, the panel, the button and then the centred texts.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using TRC_Helper.MessageRenderer.Alert;
using TRC_Helper.TextDB;

namespace TRC_Helper.MessageRenderer
{
    /// <summary>
    /// A system message: a heading, a body and one button, drawn over a dimmed screen. Releasing a
    /// tap on the button, or pressing A on a controller, closes it with Button_0.
    /// </summary>
    public class SystemMessage
    {
        public MessageType messagetype;
        public AlertType alerttype;
        public string Heading;
        public string Body;
        public string ButtonText;

        public Rectangle Panel;
        public Rectangle ButtonRect;

        public SystemMessage(MessageType _messagetype, AlertType _alerttype, string _Heading, string _Body)
        {
            messagetype = _messagetype;
            alerttype = _alerttype;
            Heading = _Heading;
            Body = _Body;
            ButtonText = TRCText.GetText(StringID.OK);
        }

        /// <summary>
        /// The alert's own texts stand in where the caller gives none.
        /// </summary>
        public static SystemMessage CreateAlertMessage(AlertType alerttype, string Heading, string Body)
        {
            // Only these two alerts get default headings; any other alert keeps the caller's
            // heading even when it is empty, and only AccountConflict_PermaLock uses the
            // AccountConflictMobile type.
            switch (alerttype)
            {
                case AlertType.AccountConflict_PermaLock:
                    return new SystemMessage(MessageType.AccountConflictMobile, alerttype,
                        string.IsNullOrEmpty(Heading) ? TRCText.GetText(StringID.AccountConflict) : Heading, Body);

                case AlertType.SignInFailed:
                    return new SystemMessage(MessageType.TextBlockWithContinueButton, alerttype,
                        string.IsNullOrEmpty(Heading) ? TRCText.GetText(StringID.SignInFailed) : Heading, Body);
            }
            return new SystemMessage(MessageType.TextBlockWithContinueButton, alerttype, Heading, Body);
        }

        public static SystemMessage CreateControllerDisconnectedMessage()
        {
            return new SystemMessage(MessageType.ControllerDisconnected, AlertType.None,
                TRCText.GetText(StringID.ControllerDisconnectHeading), TRCText.GetText(StringID.ControllerDisconnectBody));
        }

        /// <summary>
        /// Places the panel in the middle of the screen with the button at its foot.
        /// </summary>
        public void SetLayout(Vector2 ScreenSize)
        {
            int width = (int)(ScreenSize.X * 0.8f);
            int height = (int)(ScreenSize.Y * 0.3f);
            // For a 1280 by 720 screen the panel is 1024 by 216 at (128, 252); the button is 341
            // by 43 at (470, 404), its bottom 21 above the panel's bottom.
            Panel = new Rectangle((int)(ScreenSize.X - width) / 2, (int)(ScreenSize.Y - height) / 2, width, height);

            int buttonwidth = width / 3;
            int buttonheight = height / 5;
            ButtonRect = new Rectangle(Panel.Center.X - buttonwidth / 2, Panel.Bottom - buttonheight - height / 10, buttonwidth, buttonheight);
        }

        /// <summary>
        /// True when the button was used this frame.
        /// </summary>
        public bool UpdateSystemMessage(SEngine.Player.Player player)
        {
            // Only the first released tap is checked, and an X of 0 or less counts as no tap.
            Vector2 tap = player.touchinput.ReleaseTapArray[0];
            if (tap.X > 0 && ButtonRect.Contains(tap))
            {
                return true;
            }
            // A player without generic input can close the message only by tapping.
            return player.genericinput != null && player.genericinput.Controller_Xbox_A_PressedThisFrame;
        }

        public void DrawSystemMessage(SpringFont font, Texture2D texture, SpriteBatch spritebatch, Rectangle WhitePixel, Vector2 ScreenSize)
        {
            // The screen-wide dim at 60% black is drawn first so the panel, button and texts sit
            // above it; every rectangle goes through TRC_Main.ToPixels before drawing.
            spritebatch.Draw(texture, TRC_Main.ToPixels(new Rectangle(0, 0, (int)ScreenSize.X, (int)ScreenSize.Y)), WhitePixel, Color.Black * 0.6f);
            spritebatch.Draw(texture, TRC_Main.ToPixels(Panel), WhitePixel, new Color(0.15f, 0.15f, 0.2f));
            spritebatch.Draw(texture, TRC_Main.ToPixels(ButtonRect), WhitePixel, new Color(0.3f, 0.5f, 0.8f));

            float x = Panel.Center.X;
            float scale = TRC_Main.TextScale;
            TextFunctions.DrawJustifiedText(Heading, scale * 1.5f, new Vector2(x, Panel.Top + Panel.Height * 0.18f), Color.White, 1f, font, spritebatch);
            // An empty body draws nothing, which leaves only the heading at 18% of the panel
            // height and the button text centred on the button.
            if (!string.IsNullOrEmpty(Body))
            {
                TextFunctions.DrawJustifiedText(Body, scale, new Vector2(x, Panel.Top + Panel.Height * 0.45f), Color.White, 1f, font, spritebatch);
            }
            TextFunctions.DrawJustifiedText(ButtonText, scale, ButtonRect.Center.ToVector2(), Color.White, 1f, font, spritebatch);
        }
    }
}
