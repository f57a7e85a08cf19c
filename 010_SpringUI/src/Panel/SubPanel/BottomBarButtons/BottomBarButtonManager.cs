/*
 * A bottom bar: a frame plus a row of BottomBarButtons, anchored to the bottom of the screen. The
 * whole bar slides with its own lerper: 0 is shown and 1 is hidden one bar height lower. It starts
 * hidden. Buttons are polled only when the bar is fully shown. A press also clears the first
 * release tap so no other control reacts to it. Layout rebuilds the frame at the panel width and
 * spaces the buttons evenly along it.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Player;
using SEngine.Rendering;


using Spring.UI.Interfaces;
using Spring.UI.Generic;
using Spring.UI.Factory;
using Spring.UI.Themes;


namespace Spring.UI.Panel.SubPanel.BottomBarButtons
{
    class BottomBarButtonManager 
    {
        /// <summary>
        /// This one height sets the frame size, the vertical placement and the slide distance, and
        /// is returned to callers for laying out content above the bar.
        /// </summary>
        private static float bottomBarHeight = 60f;
        private FrameInterface frame;
        private List<BottomBarButton> buttons;
        private LerpHandler_Float lerper;

        public BottomBarButtonManager(List<string> buttonStrings, PanelBase rootPanel)
        {
            buttons = new List<BottomBarButton>();
            // A null or empty list gives a bar with a frame and no buttons.
            if (buttonStrings != null)
            {
                if (buttonStrings.Count > 0)
                {
                    for (int i = 0; i < buttonStrings.Count; i++)
                    {
                        buttons.Add(new BottomBarButton(true, buttonStrings[i]));
                    }
                }
            }
            lerper = new LerpHandler_Float();
            // The bar starts fully hidden; Activate slides it up to 0.
            lerper.Value = 1f;

            frame = FrameFactory.CreateFrame(rootPanel.GetPanelSize().X, bottomBarHeight, true);
            if (ThemeManager.CurrentTheme.ButtonStyle == UIButtonStyle.SIMPLE)
            {
                frame.SetColour(ThemeManager.CurrentTheme.BottomBarColour);
            }
            frame.SetPositionsOnRotate();
            float offsetX = 0f;
            if (Orientation.IsLandscape)
            {
                offsetX = rootPanel.GetPanelStartX();
            }
            else
            {
                offsetX = SpringUI_Main.Paddings[2];
            }
            frame.SetLocation(new Vector2(offsetX, Sengine.ReferenceScreenRes.Y - frame.GetHeight() - SpringUI_Main.Paddings[1]));

            SetPositionsOnRotate(rootPanel);
        }
        public void SetButtonActive(int index, bool IsActivate = true)
        {
            if (IsActivate)
            {
                buttons[index].Activate();
            }
            else
            {
                buttons[index].Deactivate();
            }
        }
        public void SetAllButtonsActive(bool IsActivate = true)
        {
            for(int i=0; i<buttons.Count; i++)
            {
                if (IsActivate)
                {
                    buttons[i].Activate();
                }
                else
                {
                    buttons[i].Deactivate();
                }
            }
        }
        public void Activate()
        {
            lerper.SetLerp(false, 1f, 0f, 3f);
        }
        public void Deactivate()
        {
            lerper.SetLerp(false, 0f, 1f, 3f);
        }
        public void UpdateBottomBarButtonManager(Player player, float DeltaTime, Vector2 Offset, out int buttonPressed)
        {
            buttonPressed = -1;

            lerper.UpdateLerpHandler(DeltaTime);
            frame.UpdateFrame(DeltaTime);

            // Presses are only accepted at Value 0, so the slide offset used when drawing isn't
            // needed here.
            if (lerper.Value == 0f)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    if (buttons[i].UpdateBottomBarButton(player, DeltaTime, Offset))
                    {
                        buttonPressed = i;
                        // The consumed tap is moved far off-screen so later hit tests this frame,
                        // such as the header back button's X > 0 check, don't see it.
                        player.touchinput.ReleaseTapArray[0] = new Vector2(-1000f, -1000f);
                        return;
                    }
                }
            }
        }
        public float GetBottomBarHeight()
        {
            return bottomBarHeight;
        }
        public void DrawBottomBarButtonManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            // For example, Value 0.5 draws the bar 30 units below its resting place.
            Vector2 offset = new Vector2(0f, lerper.Value * bottomBarHeight);

            frame.DrawFrame(Offset + offset, spritebatch);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawBottomBarButton(Offset + offset, springfont, spritebatch);
            }
        }
        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            // The frame is rebuilt at the current panel width. In landscape it starts at the
            // panel's X; in portrait it starts at the left padding.
            frame = FrameFactory.CreateFrame(rootPanel.GetPanelSize().X, bottomBarHeight, true);
            if (ThemeManager.CurrentTheme.ButtonStyle == UIButtonStyle.SIMPLE)
            {
                frame.SetColour(ThemeManager.CurrentTheme.BottomBarColour);
            }
            float offsetX = 0f;
            if (Orientation.IsLandscape)
            {
                offsetX = rootPanel.GetPanelStartX();
            }
            else
            {
                offsetX = SpringUI_Main.Paddings[2];
            }
            frame.SetLocation(new Vector2(offsetX, Sengine.ReferenceScreenRes.Y - bottomBarHeight - SpringUI_Main.Paddings[1]));

            // The frame width is split into buttons+1 steps, and buttons go at each inner step on
            // the bar's vertical centre. For example, a 600-wide bar with two buttons places them
            // at +200 and +400; a single button sits at the middle.
            float width = frame.GetWidth() / (buttons.Count + 1);
            float widthInc = width;
            for(int i=0; i <buttons.Count; i++)
            {
                buttons[i].SetPositionsOnRotate();
                buttons[i].SetLocation(new Vector2(frame.GetLocation().X + width, frame.GetLocation().Y + (frame.GetHeight()*0.5f)));
                width += widthInc;
            }
        }
    }
}
