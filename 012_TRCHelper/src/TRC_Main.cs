using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using TRC_Helper.BusyMessages;
using TRC_Helper.MessageRenderer;
using TRC_Helper.MessageRenderer.Alert;
using TRC_Helper.Notifications;

namespace TRC_Helper
{
    /// <summary>
    /// System messages over the game. Game1 calls UpdateTRCMain every frame and pauses the game
    /// while it answers true: a controller-disconnected check or an alert is on screen. Alerts wait
    /// in turn behind the message showing; the busy check goes first. Notifications show as a banner
    /// and do not pause the game.
    /// </summary>
    public static class TRC_Main
    {
        public const float TextScale = 2f;

        public static BusyControllerCheck BusyCheck = new BusyControllerCheck();
        public static NotificationManager notificationmanager = new NotificationManager();

        static Queue<SystemMessage> alerts = new Queue<SystemMessage>();
        public static SystemMessage CurrentMessage;
        static ExitResult exitresult = ExitResult.None;

        static SpringFont font;
        static Rectangle WhitePixel;
        static Language language;

        /// <summary>
        /// Messages are laid out in reference units, as touches arrive; drawing turns them into
        /// screen pixels.
        /// </summary>
        internal static Rectangle ToPixels(Rectangle reference)
        {
            Vector2 topLeft = ToPixels(new Vector2(reference.X, reference.Y));
            Vector2 bottomRight = ToPixels(new Vector2(reference.Right, reference.Bottom));
            return new Rectangle((int)topLeft.X, (int)topLeft.Y, (int)(bottomRight.X - topLeft.X), (int)(bottomRight.Y - topLeft.Y));
        }

        internal static Vector2 ToPixels(Vector2 reference)
        {
            return reference * Sengine.ScreenRatio;
        }

        public static void SetAssetsOnLoad(SpringFont _font)
        {
            font = _font;
        }

        /// <summary>
        /// WhitePixel is a white rectangle on the sheet given to DrawTRC_Main; the panels are drawn
        /// with it.
        /// </summary>
        public static void InitializeTRC_Helper(Rectangle _WhitePixel, Language _language)
        {
            WhitePixel = _WhitePixel;
            language = _language;
        }

        public static void CreateAlert(AlertType alerttype, string Heading, string Body)
        {
            if (alerttype != AlertType.None)
            {
                alerts.Enqueue(SystemMessage.CreateAlertMessage(alerttype, Heading, Body));
            }
        }

        /// <summary>
        /// True while a message is on screen, including the frame its button closes it. That frame
        /// sets JustChanged, and GetExitResult then tells which button closed it.
        /// </summary>
        public static bool UpdateTRCMain(float DeltaTime, SpringFont _font, ref bool JustChanged, SEngine.Player.Player player)
        {
            if (_font != null)
            {
                font = _font;
            }

            BusyCheck.UpdateBusyControllerCheck();
            notificationmanager.UpdateNotificationManager(DeltaTime);

            if (CurrentMessage == null)
            {
                if (BusyCheck.IsActive)
                {
                    CurrentMessage = SystemMessage.CreateControllerDisconnectedMessage();
                }
                else if (alerts.Count > 0)
                {
                    CurrentMessage = alerts.Dequeue();
                }

                if (CurrentMessage == null)
                {
                    return false;
                }
                exitresult = ExitResult.None;
            }

            CurrentMessage.SetLayout(Sengine.ReferenceScreenRes);
            if (CurrentMessage.UpdateSystemMessage(player))
            {
                exitresult = ExitResult.Button_0;
                CurrentMessage = null;
                JustChanged = true;
            }
            return true;
        }

        public static ExitResult GetExitResult()
        {
            return exitresult;
        }

        public static void DrawTRC_Main(SpringFont _font, Texture2D texture, SpriteBatch spritebatch)
        {
            Vector2 ScreenSize = Sengine.ReferenceScreenRes;
            if (_font == null)
            {
                _font = font;
            }

            notificationmanager.DrawNotificationManager(_font, texture, spritebatch, WhitePixel, ScreenSize);
            if (CurrentMessage != null)
            {
                CurrentMessage.SetLayout(ScreenSize);
                CurrentMessage.DrawSystemMessage(_font, texture, spritebatch, WhitePixel, ScreenSize);
            }
        }
    }
}
