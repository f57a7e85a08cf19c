/*
 * Builds a framed panel with a header strip and exposes the panel's edges and centre so other UI
 * can lay itself out inside it. The frame comes from FrameFactory and is tinted with the theme's
 * panel colour only under the SIMPLE button style. The header sits at the frame's location and
 * shares its width. Updates and drawing pass straight through to the header and frame, and a
 * rotation rebuilds the frame at the new size while keeping the header's back-button state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Text;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using SEngine.Rendering;
using Spring.UI.Themes;
using Spring.UI.Factory;
using Spring.UI.Panel.Header;


namespace Spring.UI.Panel
{
    class PanelBase
    {
        FrameInterface frame;
        PanelHeader header;
        float Width;
        float Height;

        public PanelBase(string headerText,bool hasBackButton, Vector2 position, float width, float height)
        {
            Width = width;
            Height = height;
            frame = FrameFactory.CreateFrame(width, height, true);
            if (ThemeManager.CurrentTheme.ButtonStyle == UIButtonStyle.SIMPLE)
            {
                frame.SetColour(ThemeManager.CurrentTheme.PanelColour);
            }            
            // The factory's location is treated as a base: position is added to it rather than
            // replacing it.
            frame.SetLocation(frame.GetLocation() + position);
            header = new PanelHeader(headerText, frame.GetLocation(), Width, hasBackButton);
            // The header frame is placed at the already-shifted frame location; location is then
            // shifted by position again, but nothing reads it after construction.
            header.location.X += position.X;
            header.location.Y += position.Y;
        }

        public void SetHeaderText(string headerText)
        {
            header.SetPanelHeaderText(headerText);
        }

        public void SetHeaderBackButtonActive(bool active)
        {
            header.SetBackButtonActive(active);
        }

        public void UpdatePanel(Player player, float DeltaTime, Vector2 offset, out bool closePanel, ref bool backButtonPressed)
        {
            header.UpdatePanelHeader(player, DeltaTime, offset, out closePanel, ref backButtonPressed);
        }

        public void DrawPanelFrame(Vector2 offset, SpriteBatch spritebatch)
        {
            frame.DrawFrame(offset, spritebatch);
        }

        public void DrawPanelHeader(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            header.DrawPanelHeader(offset, springfont, spritebatch);
        }




        public virtual void SetPositionsOnRotate(Vector2 position, float width, float height)
        {
            // The back-button state is read before anything is rebuilt, so it survives the
            // rotation.
            bool HasBackButton = header.HasBackButton();
            string PanelText = header.GetPanelHeaderText();
            Width = width;
            Height = height;
            // A fresh frame is created at the new size, so a colour set on the old frame is lost
            // unless the SIMPLE-style branch below applies it again.
            frame = FrameFactory.CreateFrame(Width, Height, true);
            if (ThemeManager.CurrentTheme.ButtonStyle == UIButtonStyle.SIMPLE)
            {
                frame.SetColour(ThemeManager.CurrentTheme.PanelColour);
            }            
            frame.SetLocation(frame.GetLocation() + position);            
            // The back button keeps its current state, or is enabled by the global flag;
            // PanelText is read but not used.
            header.SetBackButtonActive(HasBackButton || FlagSettings.BackButtonOnMainPanel);
            header.SetPositionsOnRotate(position, frame.GetWidth());
        }

        public float GetPanelBorderLeftRightWidth() { return frame.GetFrameBorderLeftRightWidth(); }
        public float GetPanelBorderTopBottomWidth() { return frame.GetFrameBorderTopBottomWidth(); }

        public float GetPanelCenterX() { return frame.GetLocation().X + frame.GetWidth() * 0.5f; }
        /// <summary>
        /// The centre is pushed down by the header height. For example, a frame at Y 100 with
        /// height 400 and a 60-high header gives 100 + 200 + 60 = 360.
        /// </summary>
        public float GetPanelCenterY(){return frame.GetLocation().Y + frame.GetHeight() * 0.5f + header.GetPanelHeight(); }

        public float GetPanelStartX() { return frame.GetLocation().X; }
        public float GetPanelEndX() { return frame.GetLocation().X + frame.GetWidth(); }
        /// <summary>
        /// Content starts below the header, while GetPanelEndY is the frame's bottom edge, so the
        /// usable height is the frame height minus the header height.
        /// </summary>
        public float GetPanelStartY() { return frame.GetLocation().Y + header.GetPanelHeight(); }
        public float GetPanelEndY() { return frame.GetLocation().Y + frame.GetHeight(); }

        public float GetHeaderHeight() { return header.GetPanelHeight(); }

        public Vector2 GetPanelPosition() { return frame.GetLocation(); }
        public Vector2 GetPanelSize() { return new Vector2(frame.GetWidth(), frame.GetHeight()); }
    }
}
