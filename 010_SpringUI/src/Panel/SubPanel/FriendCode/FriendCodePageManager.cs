/*
 * Runs the friend code page, which shows the player's own code with an add button below it and a
 * code entry view that slides in over it. A single lerp value drives the slide: 0 shows the code
 * page, and -1 shifts everything by one reference screen. The entry view adds one screen back, so
 * at -1 it lands in view. Touching the add button builds a fresh entry view and starts the slide
 * to -1. The panel's back request, or a true result from the entry view, starts the slide back to
 * 0 and restores the header.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Localization;
using SEngine;
using SEngine.Player;
using BrasaVel;
using static SEngine.Rendering.OrientationMath;
using static SEngine.Sengine;
using Spring.UI.Popup;

namespace Spring.UI.Panel.SubPanel.FriendCode
{
    class FriendCodePageManager
    {
        ButtonInterface addButton;

        LerpHandler_Float lerper;

        PlayerFriendCodeManager myFriendCodeManager;

        AddFriendWithCodeManager addFriendWithCodeManager;

        public FriendCodePageManager(SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            lerper = new LerpHandler_Float();
            lerper.Value = 0;
            lerper.TargetValue = 0;

            addButton = ButtonFactory.CreateButton(TextDB.GetText(StringID.AddFriendFromCode), DefaultButtonLength.LONG, ButtonFactory.BUTTON_LENGTH_LONG);
            addButton.SetPositionsOnRotate(1);
            // Centres the button horizontally on the panel, one button height above the panel's
            // end Y; SetPositionsOnRotate uses 100 above the end instead.
            addButton.SetLocation(new Vector2(rootPanel.GetPanelPosition().X + (rootPanel.GetPanelSize().X * 0.5f), rootPanel.GetPanelEndY() - addButton.GetHeight()));

            myFriendCodeManager = new PlayerFriendCodeManager(socialmanager, rootPanel);

            rootPanel.SetHeaderText(TextDB.GetText(StringID.FriendCode));
            rootPanel.SetHeaderBackButtonActive(true);
        }

        public void UpdateFriendCodePageManager(Player player, SocialManagerMain socialmanager,PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            addButton.Update(DeltaTime);
            

            if(Orientation.IsLandscape)
            {
                Offset.Y += ReferenceScreenRes.Y * lerper.Value;
            }
            else
            {
                Offset.X += ReferenceScreenRes.X * lerper.Value;
            }

            // The touch is tested with the already shifted offset, and each touch replaces the
            // entry view, so any code typed before is dropped.
            if(addButton.CheckTouch(player, Offset, true))
            {
                addFriendWithCodeManager = new AddFriendWithCodeManager(rootPanel, socialmanager);
                addFriendWithCodeManager.SetPositionsOnRotate(rootPanel);
                rootPanel.SetHeaderText(TextDB.GetText(StringID.AddFriendFromCode));
                lerper.SetLerp(false, 0.0f, -1.0f, 3);
            }

            // The entry view is updated only while the page is away from 0 and not heading back to
            // 0, so it gets no input while sliding back. It is not null here because the lerp
            // leaves 0 only after a touch creates it.
            if (lerper.Value != 0 && lerper.TargetValue != 0)
            {
                if (addFriendWithCodeManager.UpdateAddFriendWithCodeManager(DeltaTime, Offset, player, socialmanager))
                {
                    lerper.SetLerp(false, -1.0f, 0.0f, 3);
                }
            }

            // A back request while the entry view is out is consumed here: ClosePanel is cleared
            // so the panel stays open and only the slide back happens. At 0 the flag passes
            // through to the caller.
            if(lerper.Value != 0 && ClosePanel)
            {
                lerper.SetLerp(false, -1.0f, 0.0f, 3);
                ClosePanel = false;
                rootPanel.SetHeaderText(TextDB.GetText(StringID.FriendCode));
            }

            // Updated every frame so the own code replaces the placeholder as soon as the user
            // data holds it.
            myFriendCodeManager.UpdatePlayerFriendCodeManager(socialmanager, DeltaTime, Offset);
        }

        public void DrawFriendCodePageManager(Vector2 Offset, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
        {
            if (Orientation.IsLandscape)
            {
                Offset.Y += ReferenceScreenRes.Y * lerper.Value;
            }
            else
            {
                Offset.X += ReferenceScreenRes.X * lerper.Value;
            }

            myFriendCodeManager.DrawPlayerFriendCodeManager(Offset, spriteSheet, springFont, spriteBatch);
            addButton.DrawButton(Offset, springFont, spriteBatch);

            // Still drawn while sliding back, until the value returns to exactly 0.
            if (lerper.Value != 0)
            {
                addFriendWithCodeManager.DrawAddFriendWithCodeManager(Offset, spriteSheet, springFont, spriteBatch);
            }
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            myFriendCodeManager.SetPositionsOnRotate(rootPanel);

            // The entry view exists only after the first add button touch.
            if (addFriendWithCodeManager != null)
            {
                addFriendWithCodeManager.SetPositionsOnRotate(rootPanel);
            }

            addButton.SetPositionsOnRotate(1);
            addButton.SetLocation(new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelEndY() - 100));
        }
    }
}
