/*
 * Shows queued popups one at a time through a lazily created single instance. Each update takes
 * the next popup from the queue when none is showing, runs its update and dismiss-button handling,
 * and drops it once it reports being dismissed. PopupActive lets other UI, such as button
 * containers, ignore touches while a popup is up.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using BrasaVel;

namespace Spring.UI.Popup
{
    class PopupQueueManager
    {
        static PopupQueueManager instance;
        internal static PopupQueueManager Singleton
        {
            get
            {
                if (instance == null)
                {
                    instance = new PopupQueueManager();
                }
                return instance;
            }
        }

        Queue<PopupDialogBase> PopupQueue;
        PopupDialogBase CurrentPopup;

        private PopupQueueManager()
        {
            PopupQueue = new Queue<PopupDialogBase>();
        }

        public void ClearPopupQueue()
        {
            PopupQueue.Clear();
            // Drops the showing popup at once, without its slide-out.
            CurrentPopup = null;
        }

        public void AddPopupToQueue(PopupDialogBase popup)
        {
            PopupQueue.Enqueue(popup);
        }

        public void UpdatePopupQueueManager(Player player, SocialManagerMain socialmanager, float deltaTime, ref bool backButtonPressed)
        {
            if (PopupQueue.Count > 0)
            {
                if (CurrentPopup == null)
                {
                    // A popup cleared below is replaced only on the next call, so one update
                    // passes with no popup between two queued ones.
                    CurrentPopup = PopupQueue.Dequeue();
                }
            }

            if (CurrentPopup != null)
            {
                CurrentPopup.UpdatePopUp(player, socialmanager, deltaTime);
                CurrentPopup.UpdatePopupDismissButton(player, deltaTime, ref backButtonPressed);

                if (CurrentPopup.PopUpDismissed())
                {
                    CurrentPopup = null;
                }
            }
        }

        public void DrawPopupQueueManager(SpringFont springfont, SpriteBatch spritebatch)
        {
            if (CurrentPopup != null)
            {
                CurrentPopup.DrawPopUp(springfont, spritebatch);
            }
        }

        public bool PopupActive()
        {
            return CurrentPopup != null;
        }

        public void SetPositionsOnRotate()
        {
            if (CurrentPopup != null)
            {
                CurrentPopup.SetPositionsOnRotate();
            }
        }
    }
}
