/*
 * Shows a label for the player's own friend code and, below it near the panel centre, the code
 * itself in white on a black box. If the user data has no FriendCode pair yet, the constructor
 * requests the code unless DebugFlags.SkipServer is set and shows a placeholder. Each update then
 * checks the user data again until the code turns up. The constructor sets the text and box
 * positions, and SetPositionsOnRotate recomputes them. Drawing adds the caller's offset, so
 * everything moves with the sliding page.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Localization;
using SEngine;
using System;
using SEngine.Rendering;
using BrasaVel;
using Spring.UI.Themes;
using static SEngine.Rendering.OrientationMath;

namespace Spring.UI.Panel.SubPanel.FriendCode
{
    class PlayerFriendCodeManager
    {
        string playerFriendCode;
        string yourFriendCodeString;

        GameObject descTextObject;
        GameObject textObject;
        GameObject textBgObject;

        Vector2 textBgVScale;

        /// <summary>
        /// True while the placeholder is shown; the update polls the user data only in this state.
        /// </summary>
        bool WaitingForCode;

        public PlayerFriendCodeManager(SocialManagerMain socialmanager, PanelBase panel)
        {
            bool FoundLocal = false;
            SocialPair localPair = socialmanager.GetUser().GetThisSocialPair(SocialType.FriendCode, out FoundLocal);
            if (FoundLocal == false)
            {
                if(!DebugFlags.SkipServer)
                socialmanager.GetUser().GetOwnFriendCode(false); //first so it doesnt matter if we get the code and then immediately show the input screen
                playerFriendCode = "----------"; //10 dashes
                WaitingForCode = true;
            }
            else
            {
                playerFriendCode = localPair.UID;
            }

            yourFriendCodeString = TextDB.GetText(StringID.YourCode);
            // Uppercased once here for caps themes; the draw call also passes the theme's caps
            // flag.
            if(ThemeManager.CurrentTheme.RenderTextInCaps)
                yourFriendCodeString = yourFriendCodeString.ToUpper();

            textObject = new GameObject();
            textObject.scale = 4;
            // The code is drawn in white, over the black box below,
            // so it can be read whatever the theme text colour is.
            textObject.SetAllColours(Vector3.One);
            textObject.vLocation = new Vector2(panel.GetPanelCenterX(), panel.GetPanelCenterY() - 100);

            descTextObject = new GameObject();
            descTextObject.scale = 3;
            descTextObject.SetAllColours(ThemeManager.CurrentTheme.TextColour);
            descTextObject.vLocation = new Vector2(panel.GetPanelCenterX(), panel.GetPanelStartY() + 100);

            textBgObject = new GameObject();
            // The box is the white pixel rectangle tinted black by the zero colour, with its
            // origin centred so it is centred on the same point as the code text.
            textBgObject.DrawRect = AssetContainer.WhitePixelRect;
            textBgObject.scale = 5;
            textBgObject.SetAllColours(Vector3.Zero);
            textBgObject.vLocation = new Vector2(panel.GetPanelCenterX(), panel.GetPanelCenterY() -100);
            textBgObject.SetDrawOriginToCentre();

            // With scale 5 this gives (250, 50), which Draw receives for the box.
            textBgVScale = new Vector2(50,10) * textBgObject.scale;
        }

        public void UpdatePlayerFriendCodeManager(SocialManagerMain socialmanager, float DeltaTime, Vector2 Offset)
        {
            if(WaitingForCode)
            {
                bool FoundLocal = false;
                SocialPair localPair = socialmanager.GetUser().GetThisSocialPair(SocialType.FriendCode, out FoundLocal);

                if (FoundLocal)
                {
                    // Once found, the code is copied and polling stops; until then the placeholder
                    // stays.
                    playerFriendCode = localPair.UID;
                    WaitingForCode = false;
                }
            }
        }

        public void DrawPlayerFriendCodeManager(Vector2 Offset, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
        {
            textBgObject.Draw(spriteBatch, spriteSheet, Offset, textBgVScale);
            // Both texts are placed at their location plus the offset and drawn after the box, so
            // the code sits on top of it.
            TextFunctions.DrawJustifiedText(playerFriendCode, textObject.scale, textObject.vLocation + Offset, textObject.GetColour(), textObject.fAlpha, springFont, spriteBatch, false, ThemeManager.CurrentTheme.RenderTextInCaps);
            TextFunctions.DrawJustifiedText(yourFriendCodeString, descTextObject.scale, descTextObject.vLocation + Offset, descTextObject.GetColour(), descTextObject.fAlpha, springFont, spriteBatch, false, ThemeManager.CurrentTheme.RenderTextInCaps);
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            textObject.scale = GetScaleToMatchRotation(4, false);
            descTextObject.scale = GetScaleToMatchRotation(3, false);
            textBgObject.scale = GetScaleToMatchRotation(5, false);
            // The base size (50, 10) goes through the rotation helper before being multiplied by
            // the new box scale, unlike the plain product used in the constructor.
            textBgVScale = GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(50, 10), true, false, true) * textBgObject.scale;
            textObject.vLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() - 100);
            descTextObject.vLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() + 100);
            textBgObject.vLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() - 100);
        }
    }
}
