/*
 * Represents a table cell as a white-pixel background with text, an image picked from a list of
 * source rectangles, or a drawn check box inside it. The cell's colour and alpha are fixed at
 * construction from the table colours and the parity of its row and column. Its size, centre, text
 * scale and text offset are set only by SetPositionsOnRotate, which also rescales the image or
 * check box. Hit testing checks a released tap against the centre-origin rectangle, and drawing
 * layers the background, then the content, then the text. ImageComponent and CheckBox are the
 * content pieces, each created and owned by one cell.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Spring.UI.Cell;
using Spring.UI.Colour;
using Spring.UI.Themes;

namespace Spring.UI.Containers
{
    /// <summary>
    /// One cell of a table, holding one of text, a checkbox or an image, chosen from the CellInfo
    /// type. The cell origin is its centre.
    /// </summary>
    internal class TableCell : GameObject
    {
        /// <summary>
        /// Never drawn itself; holds the text's scale, colour, alpha and offset from the cell
        /// centre.
        /// </summary>
        GameObject Text;
        Vector2 vScale;
        string CellText;
        int Row;
        int Column;
        bool IsHeading;
        bool WillAlphaCycle;
        TextJustification Text_Justification;

        /// <summary>
        /// At most one of these three flags is true.
        /// </summary>
        bool HasText;
        bool HasImage;
        bool HasCheckBox;
        ImageComponent imagecomponent;
        CheckBox checkbox;

        public TableCell(CellInfo cellInfo, bool _IsHeading, int _Row, int _Column, TableColourData tablecolourdata, Rectangle WhitePixelRect)
        {
            IsHeading = _IsHeading;
            Column = _Column;
            Row = _Row;

            Text = new GameObject();
            DrawRect = WhitePixelRect;
            SetDrawOriginToCentre();

            if (cellInfo.celltype == CellType.CheckBox)
            {
                HasCheckBox = true;
                checkbox = new CheckBox(WhitePixelRect);
                checkbox.SetTicked(cellInfo.IsChecked);
            }
            else if (cellInfo.celltype == CellType.Image || cellInfo.celltype == CellType.ToggleStateImage)
            {
                // An image cell given no rectangles leaves HasImage false, so it draws only its
                // background and image calls on it do nothing.
                HasImage = cellInfo.rectangles != null && cellInfo.rectangles.Count > 0;
                if (HasImage)
                {
                    imagecomponent = new ImageComponent(cellInfo.rectangles, cellInfo.Texture, cellInfo.ImageBaseScale);
                }
            }
            else
            {
                HasText = true;
                // Null text becomes empty, so drawing never receives null.
                CellText = cellInfo.TextToDraw ?? "";
            }

            WillAlphaCycle = cellInfo.WillAlphaCycle;
            Text_Justification = cellInfo.textPosition;
            SetColourData(tablecolourdata);
        }

        public void ToggleImage(int Frame)
        {
            if (HasImage)
                imagecomponent.ToggleImage(Frame);
        }

        public void SetCheckBox(bool IsChecked)
        {
            if (HasCheckBox)
                checkbox.SetTicked(IsChecked);
        }

        public bool GetCheckBoxState()
        {
            return HasCheckBox && checkbox.IsTicked;
        }

        /// <summary>
        /// Cells without text return a single space.
        /// </summary>
        public string GetCurrentDisplayString()
        {
            return HasText ? CellText : " ";
        }

        /// <summary>
        /// Alternate rows and columns are shaded by AlphaDiff (and 0.1) as the ping-pong flags ask;
        /// heading cells take the heading colours.
        /// </summary>
        public void SetColourData(TableColourData tablecolourdata)
        {
            SetAllColours(tablecolourdata.RowCellColour);
            Text.SetAllColours(tablecolourdata.TextColour);

            // Example with AlphaMain 1, AlphaDiff 0.2, vertical ping-pong on and horizontal off:
            // an even column gets 1 on an odd row and 0.8 on an even row, and an odd column gets
            // 0.9, or 0.7 on an even row. The odd-column branch darkens even rows whether or not
            // horizontal ping-pong is on.
            if (Column % 2 == 0 || !tablecolourdata.WillPingPongAlphaVertical)
            {
                SetAlpha(tablecolourdata.AlphaMain);
                if (Row % 2 == 0 && !tablecolourdata.WillPingPongAlphaHorizontal)
                {
                    SetAlpha(tablecolourdata.AlphaMain - tablecolourdata.AlphaDiff);
                }
            }
            else
            {
                SetAlpha(tablecolourdata.AlphaMain - 0.1f);
                if (Row % 2 == 0)
                {
                    SetAlpha(tablecolourdata.AlphaMain - tablecolourdata.AlphaDiff - 0.1f);
                }
            }

            // Heading colours are applied last, replacing the row and text colours chosen above.
            if (IsHeading)
            {
                SetAllColours(tablecolourdata.HeadingCellColour);
                Text.SetAllColours(tablecolourdata.HeadingTextColour);
            }
        }

        /// <summary>
        /// True only on the frame a tap is released inside this cell.
        /// </summary>
        public bool UpdateCell(Player player, Vector2 Offset)
        {
            Vector2 tap = player.touchinput.ReleaseTapArray[0];
            // An X above zero filters out both frames with no release and the off-screen value the
            // button bar writes; offset plus the cell centre gives the screen centre tested
            // against the full cell size.
            return tap.X > 0 && MathStuff.CheckPointCollision(true, Offset + vLocation, 1, vScale.X, vScale.Y, tap);
        }

        public float GetTop()
        {
            // Valid only after SetPositionsOnRotate; for example, centre Y 300 and height 40 give
            // a top of 280 and a bottom of 320.
            return vLocation.Y - vScale.Y * 0.5f;
        }

        public float GetBottom()
        {
            return vLocation.Y + vScale.Y * 0.5f;
        }

        public void DrawCell(Vector2 Offset, Texture2D SpriteSheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            // The background goes first, so the image, check box and text draw on top of it.
            Draw(spritebatch, SpriteSheet, Offset, vScale);
            if (HasImage)
            {
                imagecomponent.DrawImageComponent(vLocation + Offset, spritebatch);
            }
            if (HasCheckBox)
            {
                checkbox.DrawCheckBox(spritebatch, vLocation + Offset, SpriteSheet);
            }
            if (HasText)
            {
                float alpha = Text.fAlpha;
                if (WillAlphaCycle)
                {
                    // Pulses between 0.3 and 1 about once a second.
                    alpha = 0.65f + 0.35f * (float)Math.Sin(Environment.TickCount64 * 0.006);
                }
                bool caps = ThemeManager.CurrentTheme.RenderTextInCaps;
                // Left and Right both draw with a drop shadow and differ only in one flag; any
                // other justification draws centred text.
                if (Text_Justification == TextJustification.Left)
                {
                    TextFunctions.DrawTextWithDropShadow(CellText, Text.scale, vLocation + Text.vLocation + Offset, Text.GetColour(), alpha, springfont, spritebatch, false, false, caps);
                }
                else if (Text_Justification == TextJustification.Right)
                {
                    TextFunctions.DrawTextWithDropShadow(CellText, Text.scale, vLocation + Text.vLocation + Offset, Text.GetColour(), alpha, springfont, spritebatch, false, true, caps);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(CellText, Text.scale, vLocation + Text.vLocation + Offset, Text.GetColour(), alpha, springfont, spritebatch, false, caps);
                }
            }
        }

        /// <summary>
        /// Must run before the first draw or hit test, and on every orientation change.
        /// </summary>
        public void SetPositionsOnRotate(Vector2 _vScale, Vector2 Location)
        {
            vLocation = Location;
            vScale = _vScale;

            Text.scale = OrientationMath.GetScaleToMatchRotation(3, false);
            // By default the text sits 10% of the cell height below the centre.
            Text.vLocation = new Vector2(0, vScale.Y * 0.1f);

            // Side-justified text is pulled to the cell edge, inset by twice the text scale and
            // raised 35% of the height.
            if (Text_Justification == TextJustification.Left)
            {
                // Example: width 200, height 50 and text scale 3 put the text at X -94 and at Y 5
                // - 17.5 = -12.5 from the centre.
                Text.vLocation.X = vScale.X * -0.5f + Text.scale * 2;
                Text.vLocation.Y -= vScale.Y * 0.35f;
            }
            else if (Text_Justification == TextJustification.Right)
            {
                Text.vLocation.X = vScale.X * 0.5f - Text.scale * 2;
                Text.vLocation.Y -= vScale.Y * 0.35f;
            }
            // Content pieces rescale to the new orientation but take their position from the cell
            // on each draw.
            if (HasImage)
                imagecomponent.SetPositionsOnRotate();
            if (HasCheckBox)
                checkbox.SetPositionsOnRotate();
        }
    }

    /// <summary>
    /// Draws one frame from a list of source rectangles on its own texture, centred where the cell
    /// asks.
    /// </summary>
    internal class ImageComponent : GameObject
    {
        List<Rectangle> rectangles;
        Texture2D texture;
        int RectangleFrame;
        float BaseScale;

        public ImageComponent(List<Rectangle> _rectangles, Texture2D _texture, float _BaseScale)
        {
            rectangles = _rectangles;
            texture = _texture;
            RectangleFrame = 0;
            // Frame 0 shows first, so the list needs at least one rectangle, which TableCell
            // checks before building this.
            DrawRect = rectangles[0];
            SetDrawOriginToCentre();
            BaseScale = _BaseScale;
        }

        public void ToggleImage(int Frame)
        {
            // Asking for the current frame does nothing; any other Frame must index into the list.
            if (RectangleFrame != Frame)
            {
                RectangleFrame = Frame;
                DrawRect = rectangles[Frame];
            }
        }

        public void DrawImageComponent(Vector2 Offset, SpriteBatch spritebatch)
        {
            // Draws from its own texture, not the table sprite sheet, at the scale set by
            // SetPositionsOnRotate.
            Draw(spritebatch, texture, Offset);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(BaseScale, false);
        }
    }

    /// <summary>
    /// A black box with a white box inside and a tick when ticked, drawn at the cell centre.
    /// </summary>
    internal class CheckBox
    {
        GameObject BlackBox;
        GameObject WhiteBox;
        GameObject Tick;

        public bool IsTicked;

        public CheckBox(Rectangle WhitePixelRect)
        {
            IsTicked = false;

            BlackBox = new GameObject();
            BlackBox.DrawRect = WhitePixelRect;
            BlackBox.SetDrawOriginToCentre();
            BlackBox.SetAllColours(0, 0, 0);

            WhiteBox = new GameObject();
            WhiteBox.DrawRect = WhitePixelRect;
            WhiteBox.SetDrawOriginToCentre();
            WhiteBox.SetAllColours(1, 1, 1);

            Tick = new GameObject();
            Tick.DrawRect = AssetContainer.BlueTick;
            Tick.SetDrawOriginToCentre();
            Tick.SetAllColours(0, 0, 0);

            // Sets the scales at construction, so a box drawn before any rotation still has a
            // size.
            SetPositionsOnRotate();
        }

        public void SetTicked(bool TickON)
        {
            IsTicked = TickON;
        }

        public void DrawCheckBox(SpriteBatch spritebatch, Vector2 Offset, Texture2D SpriteSheet)
        {
            // The white box draws over the black one, leaving a black border of 3 units per side
            // before orientation scaling (30 against 24).
            BlackBox.Draw(spritebatch, SpriteSheet, Offset);
            WhiteBox.Draw(spritebatch, SpriteSheet, Offset);
            if (IsTicked)
            {
                // The tick comes from SocialSprite when that is loaded, and from the table sprite
                // sheet otherwise.
                Tick.Draw(spritebatch, AssetContainer.SocialSprite ?? SpriteSheet, Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            BlackBox.scale = OrientationMath.GetScaleToMatchRotation(30, false);
            WhiteBox.scale = OrientationMath.GetScaleToMatchRotation(24, false);
            Tick.scale = OrientationMath.GetScaleToMatchRotation(2, false);
        }
    }
}
