/*
 * Holds where one character piece lies on the sprite sheet and how it is anchored: the constructor
 * copies the rectangle, node and type, derives the draw origin and lays out the alternate costume
 * frames.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace PixelCharacter
{
    public class CharacterPiecesBaseData
    {
        public Rectangle Drawrectangle;
        public bool isAnimated;
        public Vector2 DrawOrigin;
        public Rectangle[] AlternateCostumes;
        public string pieceType;
        public int index;
        public SkeletonNode nodeData;

        public CharacterPiecesBaseData(
			SkeletonNode _node,
			Rectangle _drawRect, 
			int _numOfAltCostumes,
            bool _isAnimated,
            Vector2 _offsetFromRoot,
            string _pieceTypeAsString,
			int _indexFromList
        )
        {
			Drawrectangle = _drawRect;
			isAnimated = _isAnimated;
			// The origin is the bottom centre of the source rectangle moved by the root offset;
			// for a 16x24 rectangle and offset (2, -3) it is (8, 24) + (2, -3) = (10, 21).
			DrawOrigin = new Vector2(Drawrectangle.Width * 0.5f, (float)Drawrectangle.Height) + _offsetFromRoot;
            pieceType = _pieceTypeAsString;
			index = _indexFromList;
			nodeData = _node;

            SetUpAlternateCostumes(_numOfAltCostumes);
        }

        /// <summary>
        /// Alternate frames are stacked straight down the sheet under the main rectangle, with the
        /// same X and size; (32, 0, 16, 24) with two alternates gives rectangles at (32, 24) and
        /// (32, 48). With a count of zero or less, AlternateCostumes stays null.
        /// </summary>
        private void SetUpAlternateCostumes(int _numOfAltCostumes)
        {
            if (_numOfAltCostumes > 0)
            {
                AlternateCostumes = new Rectangle[_numOfAltCostumes];
                for (int i = 0; i < AlternateCostumes.Length; i++)
                {
                    if (i == 0)
                    {
                        AlternateCostumes[i] = new Rectangle(Drawrectangle.X, Drawrectangle.Y + Drawrectangle.Height, Drawrectangle.Width, Drawrectangle.Height);
                    }
                    else
                    {
                        AlternateCostumes[i] = new Rectangle(Drawrectangle.X, AlternateCostumes[i-1].Y + Drawrectangle.Height, Drawrectangle.Width, Drawrectangle.Height);
                    }
                }
            }
        }
    }
}
