/*
 * Builds and runs a panel's title bar, made of a themed frame, an optional back button and a
 * caption centred in the frame. The constructor lays out all three relative to the frame's
 * location. Each frame the owner calls UpdatePanelHeader to advance the frame and test the back
 * button, then DrawPanelHeader with a screen offset. SetPositionsOnRotate rebuilds the frame and
 * moves the button and caption after an orientation change. Theme settings are read when the
 * header is built, rebuilt or retitled, not on every draw.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Spring.UI.Factory;
using Spring.UI.Themes;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Interfaces;
using Spring.UI.Generic;

namespace Spring.UI.Panel.Header
{
    class PanelHeader
    {
        private FrameInterface headerFrame;
        private HeaderBackButton backButton;
        private GameObject textObject;
        private string headerText;
        private float panelHeight;

        public Vector2 location;

        public PanelHeader(string text, Vector2 position, float width, bool hasBackButton=false)
        {
            headerText = text;
            location = position;

            // This fixed height is used both here and when the frame is rebuilt on rotation.
            panelHeight = 80.0f;

            // In portrait the width argument is ignored, so the header spans the full reference
            // screen width.
            if (!Orientation.IsLandscape)
            {
                width = Sengine.ReferenceScreenRes.X;
            }

            headerFrame = FrameFactory.CreateFrame(width, panelHeight, true);

            if (ThemeManager.CurrentTheme.ButtonStyle == UIButtonStyle.SIMPLE)
            {
                headerFrame.SetColour(ThemeManager.CurrentTheme.PanelHeaderColour);
            }

            headerFrame.SetLocation(location);

            backButton = new HeaderBackButton();
            // The back button sits 10% across the frame and halfway down. For example, a frame at
            // (0,100) that is 480 by 80 puts it at (48,140).
            backButton.vLocation = new Vector2(headerFrame.GetLocation().X+(headerFrame.GetWidth()*0.1f), headerFrame.GetLocation().Y+(headerFrame.GetHeight()*0.5f));

            backButton.SetActive(hasBackButton);

            textObject = new GameObject();
            // The caption is centred in the frame. The same example frame gives (240,140).
            textObject.vLocation = new Vector2(headerFrame.GetLocation().X+(headerFrame.GetWidth()*0.5f), headerFrame.GetLocation().Y+(headerFrame.GetHeight()*0.5f));
            textObject.scale = 3.0f;
            textObject.SetAllColours(ThemeManager.CurrentTheme.PanelHeaderTextColour);
            textObject.SetAlpha(1.0f);

            // Upper-casing changes the stored text, so GetPanelHeaderText returns the capitalised
            // form.
            if (ThemeManager.CurrentTheme.RenderTextInCaps)
            {
                headerText = headerText.ToUpper();
            }
        }


        public void SetBackButtonActive(bool active)
        {
            backButton.SetActive(active);
        }

        public void SetPanelHeaderText(string text)
        {
            headerText = text;

            if (ThemeManager.CurrentTheme.RenderTextInCaps)
            {
                headerText = headerText.ToUpper();
            }
        }

        public string GetPanelHeaderText()
        {
            return headerText;
        }


        public void UpdatePanelHeader(Player player, float DeltaTime, Vector2 Offset, out bool ClosePanel, ref bool backButtonTapped)
        {
            ClosePanel = false;

            headerFrame.UpdateFrame(DeltaTime);

            // While a popup is showing, the back button is not tested, so a tap meant for the
            // popup cannot also close the panel.
            if (!Popup.PopupQueueManager.Singleton.PopupActive())
            {
                if (backButton.CheckTouch(player, Offset, ref backButtonTapped))
                {
                    ClosePanel = true;
                    // The first release tap is moved far off screen after it closes the panel, so
                    // any later check of that tap in this frame finds nothing under it.
                    player.touchinput.ReleaseTapArray[0] = new Vector2(-1000.0f, -1000.0f);
                }
            }
        }

        public void DrawPanelHeader(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            headerFrame.DrawFrame(Offset, spritebatch);

            backButton.DrawHeaderBackButton(Offset, spritebatch);

            // The offset is added only at draw time. Stored positions stay in panel-local
            // coordinates.
            TextFunctions.DrawJustifiedText(headerText,
                                            textObject.scale,
                                            Offset+textObject.vLocation,
                                            textObject.GetColour(),
                                            textObject.fAlpha,
                                            springfont,
                                            spritebatch,
                                            false,
                                            false);
        }

        public float GetPanelHeight()
        {
            return headerFrame.GetHeight();
        }

        public bool HasBackButton()
        {
            return backButton.GetActive();
        }

        public void SetPositionsOnRotate(Vector2 newPosition, float width)
        {
            // The caption scale is recomputed from the same base of 3 used in the constructor.
            textObject.scale = OrientationMath.GetScaleToMatchRotation(3.0f, applyScaleRatio: false);

            headerFrame = FrameFactory.CreateFrame(width, panelHeight, true);

            if (ThemeManager.CurrentTheme.ButtonStyle == UIButtonStyle.SIMPLE)
            {
                headerFrame.SetColour(ThemeManager.CurrentTheme.PanelHeaderColour);
            }

            // The new frame is placed at its own default location plus newPosition. The stored
            // location field is neither used nor updated here.
            headerFrame.SetLocation(headerFrame.GetLocation()+newPosition);

            textObject.vLocation = new Vector2(headerFrame.GetLocation().X + (headerFrame.GetWidth() * 0.5f), headerFrame.GetLocation().Y + (headerFrame.GetHeight() * 0.5f));
            backButton.vLocation = new Vector2(headerFrame.GetLocation().X + (headerFrame.GetWidth() * 0.1f), headerFrame.GetLocation().Y + (headerFrame.GetHeight() * 0.5f));
            // This runs after vLocation is set, so the button's own rotation handling sees its new
            // position.
            backButton.SetPositionsOnRotate();
        }
    }
    
}
