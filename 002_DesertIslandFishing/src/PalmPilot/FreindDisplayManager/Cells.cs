/*
 * Defines the cells of a table. Each cell shows text, an image with switchable frames, or a
 * checkbox, over a tinted background rectangle. A cell's colour and alpha come from its row and
 * column parity and from TableColourData. SetPositionsOnRotate must run before a cell is drawn or
 * hit-tested, because it sets the cell's size, text offset and child scales. Every checkbox shares
 * one set of static sprites and keeps only its own ticked flag.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Spring.UI.Cell;

namespace DesertIslandFishing.PalmPilot.FreindDisplayManager
{
    /// <summary>
    /// One table cell. HasText, HasImage and HasCheckBox record which content was built, and every
    /// accessor checks the flag before touching that content.
    /// </summary>
    class Cell : SEngine.GameObject
    {
        private SEngine.GameObject Text;
        private Vector2 vScale;

        private String CellText;

        private int Row;
        private int Column;
        private bool IsHeading;

        private TextJustification Text_Justification;
    

        private CellType celltype;

        private bool HasText;

        private ImageComponent impagecomponent;
        private bool HasImage;

        private bool HasCheckBox;
        private CheckBox checkbox;

        /// <summary>
        /// A cell type other than CheckBox, Image or ToggleStateImage is treated as text, and its
        /// TextToDraw is uppercased once here.
        /// </summary>
        public Cell(CellInfo cellInfo, bool _IsHeading, int _Row, int _Column, TableColourData tablecolourdata, Rectangle WhitePixelRect)
        {
            this.IsHeading = _IsHeading;
            this.Column = _Column;
            this.Row = _Row;

            Text = new SEngine.GameObject();
            this.DrawRect = WhitePixelRect;
            this.SetDrawOriginToCentre();

            celltype = cellInfo.celltype;

            this.HasText = false;
            // Both Image and ToggleStateImage cells set HasImage and get an ImageComponent.
            if (celltype == CellType.CheckBox)
            {
                this.HasCheckBox = true;
                checkbox = new CheckBox(WhitePixelRect);
                checkbox.SetTicked(cellInfo.IsChecked);
            }
            else if (celltype == CellType.Image)
            {
                this.HasImage = true;
                impagecomponent = new ImageComponent(cellInfo.rectangles, cellInfo.Texture, cellInfo.ImageBaseScale);
            }
            else if (celltype == CellType.ToggleStateImage)
            {
                this.HasImage = true;
                impagecomponent = new ImageComponent(cellInfo.rectangles, cellInfo.Texture, cellInfo.ImageBaseScale);
            }
            else
            {

                this.HasText = true;
                this.CellText = cellInfo.TextToDraw.ToUpper();
            }

            this.SetColourData(tablecolourdata);
            this.Text_Justification = cellInfo.textPosition;
        }

        public void ToggleImage(int Frame)
        {
            if (this.HasImage)
                this.impagecomponent.ToggleImage(Frame);
        }

        public void SetCheckBox(bool IsChecked)
        {
            if (this.HasCheckBox)
            {
                this.checkbox.SetTicked(IsChecked);
            }
        }

        public bool GetCheckBoxState()
        {
            return ((this.HasCheckBox) && (checkbox.IsTicked));
        }

        /// <summary>
        /// Cells without text report a single space, so callers always get a non-null string.
        /// </summary>
        public String GetCurrentDisplayString()
        {
            if (this.HasText)
            {
                return this.CellText;
            }
            else
                return " ";
        }
        /// <summary>
        /// Alpha follows a checkerboard-like pattern. Take AlphaMain 0.8, AlphaDiff 0.2, vertical
        /// ping-pong on and horizontal off. Column 0 gives 0.8 on odd rows and 0.6 on even rows.
        /// Column 1 gives 0.7 on odd rows and 0.5 on even rows.
        /// </summary>
        public void SetColourData(TableColourData tablecolourdata)
        {
            this.SetAllColours(tablecolourdata.RowCellColour);

            // This branch takes even columns, and every column when vertical ping-pong is off.
            // Rows are darkened here only while horizontal ping-pong is off.
            if (this.Column % 2 == 0 || !tablecolourdata.WillPingPongAlphaVertical)
            {
                this.SetAlpha(tablecolourdata.AlphaMain);

                if (this.Row % 2 == 0)
                {
                    if (!tablecolourdata.WillPingPongAlphaHorizontal)
                        this.SetAlpha(tablecolourdata.AlphaMain - tablecolourdata.AlphaDiff);
                }
            }
            else
            { 
                // Odd columns with vertical ping-pong on are always 0.1 below the matching
                // even-column alpha, and even rows always subtract AlphaDiff as well.
                this.SetAlpha(tablecolourdata.AlphaMain - 0.1f);

                if (this.Row % 2 == 0)
                {
                     this.SetAlpha(tablecolourdata.AlphaMain - tablecolourdata.AlphaDiff - 0.1f);
                }
            }

            // Headings replace only the colour; the alpha chosen above is not touched here.
            if (this.IsHeading)
            {
                this.SetAllColours(tablecolourdata.HeadingCellColour);
            }
        }

        /// <summary>
        /// Returns true only on a frame with a recorded release tap (X &gt; 0) inside the cell's
        /// rectangle, centred at Offset plus vLocation and sized by vScale. vScale stays zero until
        /// SetPositionsOnRotate runs.
        /// </summary>
        public bool UpdateCell(Player player, Vector2 Offset)
        {
            bool Output = false;
            if ((player.player.touchinput.ReleaseTapArray[0].X > 0)
               && (SEngine.MathStuff.CheckPointCollision(true, Offset + this.vLocation, 1, vScale.X, vScale.Y, player.player.touchinput.ReleaseTapArray[0])))
            {
                Output = true;
            }

            return Output;
        }
 
        public void DrawCell(Vector2 Offset, Texture2D SpriteSheet, SEngine.SpringFont pixelfont, SpriteBatch pointspritebatch)
        {
            this.Draw(AssetContainer.pointspritebatch, SpriteSheet, Offset, vScale);
            if (HasImage)
            {
                this.impagecomponent.DrawImageComponent(this.vLocation + Offset, pointspritebatch);
            }
            if (HasCheckBox)
            {
                checkbox.DrawCheckBox(pointspritebatch, this.vLocation + Offset, SpriteSheet);
            }
            if (HasText)
            {
                // Centre text is drawn justified and Left text with a drop shadow. Any other
                // justification draws no text.
                if (this.Text_Justification == TextJustification.Centre)
                {
                    SEngine.TextFunctions.DrawJustifiedText(this.CellText, this.Text.scale, this.vLocation + this.Text.vLocation + Offset, this.Text.GetColour(), this.Text.fAlpha, pixelfont, pointspritebatch, false, false);
                }
                else if (this.Text_Justification == TextJustification.Left)
                {
                    SEngine.TextFunctions.DrawTextWithDropShadow(this.CellText, this.Text.scale, this.vLocation + this.Text.vLocation + Offset, this.Text.GetColour(), this.Text.fAlpha, pixelfont, pointspritebatch, false, false);
                }
            }
        }

        /// <summary>
        /// The text offset is relative to the cell centre. Its Y is 10% of the cell height in
        /// either orientation.
        /// </summary>
        public void SetPositionsOnRotate(Vector2 _vScale, Vector2 Location)
        {
            this.vLocation = Location;
            this.vScale = _vScale;

            this.Text.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);

            if (SEngine.Orientation.IsLandscape)
            {
                this.Text.vLocation.Y = _vScale.Y * 0.1f;
            }
            else 
            {
                this.Text.vLocation.Y = _vScale.Y * 0.1f;
            }

            // Left text moves to the left edge plus twice the text scale, and up by 35% of the
            // height. For a 200 by 40 cell with text scale 3, X = -100 + 6 = -94 and Y = 4 - 14 =
            // -10.
            if (this.Text_Justification == TextJustification.Left)
            {
                this.Text.vLocation.X = _vScale.X * -0.5f;
                this.Text.vLocation.X += this.Text.scale * 2;

                this.Text.vLocation.Y -= this.vScale.Y * 0.35f;
            }
            if (HasImage)
                this.impagecomponent.SetPositionsOnRotate();
            if (HasCheckBox)
                this.checkbox.SetPosutionsOnRotate();
        }
 
    }



    /// <summary>
    /// Draws one rectangle from a list of sprite-sheet frames. The list must hold at least one
    /// entry, because frame 0 is taken in the constructor.
    /// </summary>
    class ImageComponent : SEngine.GameObject
    {
        List<Rectangle> rectangles;
        Texture2D texture;

        int RectangleFrame;

        float BaseScale;

        public ImageComponent(List<Rectangle> _rectangles, Texture2D _texture, float _BaseScale)
        {
            this.rectangles = _rectangles;
            this.texture = _texture;

            this.RectangleFrame = 0;
            this.DrawRect = rectangles[0];
            this.SetDrawOriginToCentre();

            this.BaseScale = _BaseScale;
        }

        public void UpdateImageComponent()
        {
        }

        /// <summary>
        /// Frame must be a valid index into the list. Asking for the frame already shown does
        /// nothing.
        /// </summary>
        public void ToggleImage(int Frame)
        {
            if (this.RectangleFrame != Frame)
            {
                this.RectangleFrame = Frame;
                this.DrawRect = rectangles[Frame];
            }
        }

        public void DrawImageComponent(Vector2 Offset, SpriteBatch spritebatch)
        {
            this.Draw(spritebatch, this.texture, Offset);
        }

        /// <summary>
        /// The drawn scale is BaseScale adjusted for the current orientation.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            this.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(this.BaseScale, false);
        }

  
    }


    /// <summary>
    /// All checkboxes share the same three static sprites. Only IsTicked belongs to each instance.
    /// </summary>
    class CheckBox
    {
        static SEngine.GameObject BlackBox;
        static SEngine.GameObject WhiteBox;
        static SEngine.GameObject Tick;

        public bool IsTicked;

        static Rectangle BlueTick = new Rectangle(426, 0, 11, 9);
        static Rectangle GreenTick = new Rectangle(438, 0, 11, 9);
        static Rectangle RedTick = new Rectangle(450, 0, 11, 9);

        public CheckBox(Rectangle WHitePixelRect)
        {
            this.IsTicked = false;

            // The shared sprites are built only by the first checkbox constructed, so the
            // rectangle passed to any later one is ignored.
            if (CheckBox.BlackBox == null)
            {              
                BlackBox = new SEngine.GameObject();
                BlackBox.DrawRect = WHitePixelRect;

                BlackBox.SetDrawOriginToCentre();
                BlackBox.SetAllColours(0, 0, 0);

                WhiteBox = new SEngine.GameObject();
                WhiteBox.DrawRect = Game1.WHitePixelRect;

                WhiteBox.SetDrawOriginToCentre();
                WhiteBox.SetAllColours(1, 1, 1);

                Tick = new SEngine.GameObject();
                Tick.DrawRect = BlueTick;
                Tick.scale = 3;
                Tick.SetDrawOriginToCentre();
                Tick.SetAllColours(0, 0, 0);

                CheckBox.BlackBox.scale = 30;
                CheckBox.WhiteBox.scale = 24;
                CheckBox.Tick.scale = 2;
            }
        }


        public void SetTicked(bool TickON)
        {
            this.IsTicked = TickON;
        }

        public void DrawCheckBox(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet)
        {
            // The black box is drawn first and the smaller white box over it, so a black border
            // remains. The tick goes on top only when ticked.
            CheckBox.BlackBox.Draw(pointspritebatch, SpriteSheet, Offset);
            CheckBox.WhiteBox.Draw(pointspritebatch, SpriteSheet, Offset);
            if (this.IsTicked)
            {
                CheckBox.Tick.Draw(pointspritebatch, SpriteSheet, Offset);
            }
        }

        /// <summary>
        /// Resets to the landscape scales and converts them in portrait. Because the sprites are
        /// static, calling this on any one checkbox resizes every checkbox.
        /// </summary>
        public void SetPosutionsOnRotate()
        {
            CheckBox.BlackBox.scale = 30;
            CheckBox.WhiteBox.scale = 24;
            CheckBox.Tick.scale = 2;

            if (!SEngine.Orientation.IsLandscape)
            {
                CheckBox.BlackBox.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(30, false);
                CheckBox.WhiteBox.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(24, false);
                CheckBox.Tick.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2, false);
            }
        }
    }
}
