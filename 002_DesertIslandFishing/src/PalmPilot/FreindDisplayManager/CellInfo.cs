/*
 * Describes one table cell for the friend display. There are three kinds: text with a
 * justification, a checkbox state, or an image with one source rectangle per toggle frame. Each
 * constructor fills only the fields for its kind and sets the cell type; the other fields stay at
 * their defaults (null, false or 0).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;
using Spring.UI.Cell;


namespace DesertIslandFishing.PalmPilot.FreindDisplayManager
{
    class CellInfo
    {
        //for display text
        public string TextToDraw;
        /// <summary>
        /// Used by text and image cells; checkbox cells leave it at the enum's default.
        /// </summary>
        public TextJustification textPosition;
        public CellType celltype;

        //for toggled images
        public List<Rectangle> rectangles;
        public Texture2D Texture;
        public float ImageBaseScale;

        //for checkboxes
        public bool IsChecked;
        
        public CellInfo(string _Text, TextJustification _textjustification = TextJustification.Left)
        {
            this.textPosition = _textjustification;
            this.TextToDraw = _Text;
            this.celltype = CellType.Text;
        }


        /// <summary>
        /// Defaults to a checkbox, but a caller can pass any other CellType that is driven by a
        /// bool.
        /// </summary>
        public CellInfo(bool _IsChecked,CellType _celltype = CellType.CheckBox)
        {
            this.IsChecked = _IsChecked;
            this.celltype = _celltype;
        }

        //image type 
        public CellInfo(List<Rectangle> _rectangles,Texture2D _Texture, TextJustification _textjustification,float _ImageBaseScale, CellType _celltype = CellType.ToggleStateImage)
        {
            this.textPosition = _textjustification;
            this.rectangles = _rectangles;
            this.Texture= _Texture;
            this.celltype = _celltype;
            this.ImageBaseScale = _ImageBaseScale;
        }
        

    }
}
