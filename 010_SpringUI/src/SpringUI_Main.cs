using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BrasaVel;
using SEngine;
using SEngine.Player;
using Spring.Comms;
using Spring.UI.Interfaces;
using Spring.UI.Popup;

namespace Spring.UI
{
    /// <summary>
    /// The social screens: the main panel (its buttons open the pages), the sub panel that shows
    /// one page at a time, and the popups over both. In landscape the two panels sit side by side;
    /// in portrait each fills the screen and the view slides between them.
    /// Build it after the SEngine screen set-up, call Update and Draw every frame and
    /// SetPositionsOnRotate after a rotation. The host keeps the social manager and the comms
    /// manager running (UpdateSocialManager, PumpAndDump).
    /// </summary>
    public class SpringUI_Main
    {
        internal static SpringUI_Main Instance;

        /// <summary>
        /// Space around the panels, indexed by Padding (TOP, BOTTOM, LEFT, RIGHT).
        /// </summary>
        public static float[] Paddings = new float[] { 20f, 20f, 20f, 20f };

        /// <summary>
        /// Other games whose accounts the social login page offers to link.
        /// </summary>
        public static List<SocialType> LinkedGameAccountSocials = new List<SocialType>();

        /// <summary>
        /// Source of the local save for cloud saving; without it a cloud save fails.
        /// </summary>
        public static CloudSaveInterface cloudSaveInterface;

        static float LandscapeMainPanelWidth = 300f;

        internal static float MainPanelWidth
        {
            get
            {
                if (Orientation.IsLandscape)
                {
                    return LandscapeMainPanelWidth;
                }
                return Sengine.ReferenceScreenRes.X - Paddings[(int)Padding.LEFT] - Paddings[(int)Padding.RIGHT];
            }
        }

        internal static float SubPanelWidth
        {
            get
            {
                if (Orientation.IsLandscape)
                {
                    return Sengine.ReferenceScreenRes.X - Paddings[(int)Padding.LEFT] - MainPanelWidth - Paddings[(int)Padding.RIGHT];
                }
                return MainPanelWidth;
            }
        }

        SocialRenderMainPanel mainPanel;
        SocialRenderSubPanel subPanel;

        /// <summary>
        /// Portrait only: 0 shows the main panel, -1 the sub panel one screen to the right.
        /// </summary>
        LerpHandler_Float portraitLerper;
        bool showingSubPanel;

        /// <summary>
        /// font draws every text; with services the social sprite sheet ("SocialUI") is loaded
        /// from contentRoot.
        /// </summary>
        public SpringUI_Main(SocialManagerMain socialmanager, SpringFont font, IServiceProvider services = null, string contentRoot = "Content")
        {
            Instance = this;
            AssetContainer.Font = font;
            if (services != null)
            {
                AssetContainer.SetupContent(services, contentRoot);
            }

            portraitLerper = new LerpHandler_Float();
            showingSubPanel = Orientation.IsLandscape;

            mainPanel = new SocialRenderMainPanel();
            subPanel = new SocialRenderSubPanel(socialmanager);
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Opens a page on the sub panel. COUNT closes it, which in portrait slides back to the
        /// main panel.
        /// </summary>
        public void ChangeState(SubPanelState state, bool forceChange = false)
        {
            if (state >= SubPanelState.COUNT)
            {
                showingSubPanel = Orientation.IsLandscape;
                portraitLerper.SetLerp(false, portraitLerper.Value, 0f, 0.5f);
                return;
            }
            SocialRenderSubPanel.ChangeSubPanelState(state, forceChange);
            showingSubPanel = true;
            if (!Orientation.IsLandscape)
            {
                portraitLerper.SetLerp(false, portraitLerper.Value, -1f, 0.5f);
            }
        }

        /// <summary>
        /// The page the sub panel shows.
        /// </summary>
        public SubPanelState GetState()
        {
            return subPanel.GetState();
        }

        /// <summary>
        /// exit is true when the player leaves the social screens (the main panel's back button
        /// or backButtonPressed with no page to close).
        /// </summary>
        public void UpdateSpringUI(Player player, SocialManagerMain socialmanager, float DeltaTime, out bool exit, ref bool backButtonPressed)
        {
            exit = false;
            portraitLerper.UpdateLerpHandler(DeltaTime);
            Vector2 portraitOffset = GetPortraitOffset();

            // Popups come first: an open popup takes the touches and the back button.
            PopupQueueManager.Singleton.UpdatePopupQueueManager(player, socialmanager, DeltaTime, ref backButtonPressed);

            if (Orientation.IsLandscape || showingSubPanel)
            {
                subPanel.UpdateSocialRenderSubPanel(player, socialmanager, DeltaTime, portraitOffset, ref backButtonPressed);
            }
            if (Orientation.IsLandscape || !showingSubPanel)
            {
                mainPanel.UpdateSocialRenderMainPanel(player, socialmanager, DeltaTime, portraitOffset, out exit, ref backButtonPressed);
            }
        }

        public void DrawSpringUI(SpriteBatch spritebatch)
        {
            Vector2 portraitOffset = GetPortraitOffset();
            mainPanel.DrawSocialRenderMainPanel(spritebatch, AssetContainer.Font, portraitOffset);
            subPanel.DrawSocialRenderSubPanel(spritebatch, AssetContainer.Font, AssetContainer.SocialSprite, portraitOffset);
            PopupQueueManager.Singleton.DrawPopupQueueManager(AssetContainer.Font, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            if (Orientation.IsLandscape)
            {
                showingSubPanel = true;
            }
            mainPanel.SetPositionsOnRotate();
            subPanel.SetPositionsOnRotate();
            PopupQueueManager.Singleton.SetPositionsOnRotate();
        }

        Vector2 GetPortraitOffset()
        {
            if (Orientation.IsLandscape)
            {
                return Vector2.Zero;
            }
            return new Vector2(portraitLerper.Value * Sengine.ReferenceScreenRes.X, 0f);
        }
    }
}
