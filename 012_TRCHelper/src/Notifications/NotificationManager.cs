/*
 * UpdateNotificationManager must run every frame. It counts down the notification on show and, in
 * the same call, moves the next queued one into Current, so one banner follows another without a
 * blank frame. Draw only reads Current and draws nothing while the queue is idle.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace TRC_Helper.Notifications
{
    /// <summary>
    /// Shows notifications one after another as a banner at the top of the screen, each for
    /// DisplayTime seconds, in the order they were added. The game keeps running beneath them.
    /// </summary>
    public class NotificationManager
    {
        public const float DisplayTime = 3f;

        Queue<NotificationInfo> waiting = new Queue<NotificationInfo>();

        public NotificationInfo Current;
        float TimeRemaining;

        public void AddNewNotifications(NotificationInfo notification)
        {
            waiting.Enqueue(notification);
        }

        public void UpdateNotificationManager(float DeltaTime)
        {
            if (Current != null)
            {
                TimeRemaining -= DeltaTime;
                // With a delta of 0.5 the banner lasts six updates; time left over past zero is
                // not carried into the next notification.
                if (TimeRemaining <= 0)
                {
                    Current = null;
                }
            }

            if (Current == null && waiting.Count > 0)
            {
                Current = waiting.Dequeue();
                TimeRemaining = DisplayTime;
            }
        }

        public void DrawNotificationManager(SpringFont font, Texture2D texture, SpriteBatch spritebatch, Rectangle WhitePixel, Vector2 ScreenSize)
        {
            if (Current == null)
            {
                return;
            }

            // The banner spans the full width and 8% of the screen height, with the text centred
            // in it.
            float height = ScreenSize.Y * 0.08f;
            spritebatch.Draw(texture, TRC_Main.ToPixels(new Rectangle(0, 0, (int)ScreenSize.X, (int)height)), WhitePixel, new Color(0.1f, 0.1f, 0.1f) * 0.85f);
            TextFunctions.DrawJustifiedText(Current.GetDisplayText(), TRC_Main.TextScale, new Vector2(ScreenSize.X * 0.5f, height * 0.5f), Color.White, 1f, font, spritebatch);
        }
    }
}
