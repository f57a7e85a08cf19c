/*
 * Shows a not-signed-in message and, when the server is reachable, a button that leads to the
 * sign-in page. With no server connection, the header shows a waiting text and there is no button.
 * Touching the button sets goToSignIn for that frame and slides the content from 0 to 1. That
 * pushes it one reference screen down in landscape or right in portrait, and LerpComplete reports
 * when the slide has reached 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Localization;
using static SEngine.Rendering.OrientationMath;
using static SEngine.Sengine;
using SEngine;
using SEngine.Player;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.MustSignInMessage
{
    class SignInMessageManager
    {
        NotSignedInMessage message;

        public LerpHandler_Float lerper;

        ButtonInterface GoToSocialSignInButton;

        public SignInMessageManager(SubPanelState state, bool serverNotConnected, PanelBase rootPanel)
        {
            lerper = new LerpHandler_Float();

            message = new NotSignedInMessage(state, serverNotConnected);

            // The button is created only here, so every later use checks it for null.
            if (!serverNotConnected)
            {
                GoToSocialSignInButton = ButtonFactory.CreateButton(TextDB.GetText(StringID.GoToLoginPageButton), DefaultButtonLength.SMALL, ButtonFactory.BUTTON_LENGTH_SMALL);
                GoToSocialSignInButton.SetLocation(new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY()));
            }
            else
            {
                rootPanel.SetHeaderText(TextDB.GetText(StringID.Waiting));
            }
            rootPanel.SetHeaderBackButtonActive(true);

            SetPositionsOnRotate(rootPanel);
        }

        public bool LerpComplete()
        {
            // Compares for exact equality, so it turns true only once the lerp value lands on its
            // target of 1.
            return lerper.Value == 1.0f;
        }

        public void UpdateSignInMessageManager(Player player, float DeltaTime, Vector2 offset, ref bool closePanel, out bool goToSignIn)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            // Cleared every frame, so the caller sees true only on the frame of the touch.
            goToSignIn = false;

            if (Orientation.IsLandscape)
            {
                offset.Y += ReferenceScreenRes.Y * lerper.Value;
            }
            else
            {
                offset.X += ReferenceScreenRes.X * lerper.Value;
            }

            if (GoToSocialSignInButton != null)
            {
                GoToSocialSignInButton.Update(DeltaTime);

                if (GoToSocialSignInButton.CheckTouch(player, offset, true))
                {
                    goToSignIn = true;
                    lerper.SetLerp(true, 0.0f, 1.0f, 3);
                }
            }
        }

        public void DrawSignInMessageManager(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            if (Orientation.IsLandscape)
            {
                offset.Y += ReferenceScreenRes.Y * lerper.Value;
            }
            else
            {
                offset.X += ReferenceScreenRes.X * lerper.Value;
            }

            message.DrawNotSignedInMessage(offset, springfont, spritebatch);

            if (GoToSocialSignInButton != null)
            {
                GoToSocialSignInButton.DrawButton(offset, springfont, spritebatch);
            }
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            message.SetPositionsOnRotate(rootPanel);

            if (GoToSocialSignInButton != null)
            {
                // Only the button's rotation scale is refreshed; its location stays where the
                // constructor put it.
                GoToSocialSignInButton.SetPositionsOnRotate(1.0f);
            }
        }
    }
}
