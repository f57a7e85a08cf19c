/*
 * Holds what one UI cell shows: text with a justification, a check state, or source rectangles on
 * a texture with a base scale. Each constructor fills only the fields for its kind and sets
 * celltype, leaving the rest at defaults.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Spring.UI.Cell
{
    public class CellInfo
    {
        public string TextToDraw;
        public TextJustification textPosition;
        public CellType celltype;
        public List<Rectangle> rectangles;
        public Texture2D Texture;
        public float ImageBaseScale;
        public bool IsChecked;
        /// <summary>
        /// No constructor sets this, so it stays false unless assigned afterwards.
        /// </summary>
        public bool WillAlphaCycle;
        public CellInfo(string _Text, TextJustification _textjustification)
        {
            textPosition = _textjustification;
            TextToDraw = _Text;
            celltype = CellType.Text;
           
        }
        public CellInfo(bool _IsChecked,CellType _celltype = CellType.CheckBox)
        {

            IsChecked = _IsChecked;
            celltype = _celltype;
        }
        public CellInfo(List<Rectangle> _rectangles, Texture2D _Texture, TextJustification _textjustification, float _ImageBaseScale, CellType _celltype = CellType.ToggleStateImage)
        {
            textPosition = _textjustification;
            // The caller's list is stored by reference, not copied.
            rectangles = _rectangles;
            Texture = _Texture;
            celltype = _celltype;
            ImageBaseScale = _ImageBaseScale;
        }
        }
      
    }
