/*
 * Draws a pixel sprite piece in place of its normal draw. The piece is cut at a column XSplitPoint
 * and a row YSplitPoint, and a one-pixel line at each cut is stretched by a set length, so the
 * shape grows in the middle while its edges keep their pixels. Setup either takes the stretch
 * lengths as given or shares them out at random from a mass budget, and sets which axes are split.
 * GetSizeAdditive reports the extra length to size queries. DrawComponent asks the piece to skip
 * its own draw, redraws it as strips by swapping the piece's DrawRect, vScale and DrawOrigin
 * between calls, then puts them back.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using SEngine.Player;
using SEngine;

namespace TorlaVo.Components.Size_Form
{
    /// <summary>Splits this drawing into a T shape with variable lengths<br></br>
    /// Most importantly, it stretches out to accomodate its iterative shape expanding on either side<br></br>
    /// The stretch can be on both axes or just in one</summary>
    public class Component_SplitScaler : ComponentBase
    {
        /// <summary>
        /// Source-rectangle column, counted from DrawRect.X, whose one-pixel-wide slice is
        /// stretched for a horizontal split.
        /// </summary>
        int XSplitPoint;
        /// <summary>
        /// Source-rectangle row, counted from DrawRect.Y, whose one-pixel-high slice is stretched
        /// for a vertical split.
        /// </summary>
        int YSplitPoint;
        #region Working Params
        /// <summary>
        /// True when either stretch length is non-zero; DrawComponent only redraws the piece in
        /// strips while this is true.
        /// </summary>
        bool IsSplit;
        /// <summary>
        /// Per-axis flags; together they choose the vertical-only, horizontal-only or double-split
        /// draw path.
        /// </summary>
        bool IsSplitVertical;
        bool IsSplitHorizontal;
        /// <summary>
        /// Multiplier on vScale.X for the stretched column, so the piece gains this many source
        /// pixels of width.
        /// </summary>
        public float HorizontalSplitLength;
        public float VerticalSpltLength;
        /// <summary>
        /// In the double split, this swaps the stretched corner block for a full-width row drawn a
        /// second time.
        /// </summary>
        public bool SpecialDraw_SkipCropToAllowForHole;
        #endregion

        /// <summary>
        /// Empty: the split needs no per-frame work, and its state changes only through setup.
        /// </summary>
        public override void UpdateComponent(PixonaPiece piece, Player player, ref Vector2 ThisPiece_vLocation, 
                                             float scaleMultiplier, float DeltaTime, Vector2 AdditionalOffset)
        {
            
        }
        /// <param name="Mass">Smallest at 20</param>
        public void SetUp_SplitScaler(int XSplit, int YSplit, int Mass, Random Rnd)
        {
            int SplitWidth_StretchLength = 0;
            int SplitHeight_StretchLength = 0;
            // Always false on this path, so mass-based setup never chooses the hole draw.
            bool HasHoleInCentre = false; /* not supported */
            // Integer division: a mass of 200 gives a budget of 20 stretch pixels, and any mass
            // under 10 gives 0.
            Mass /= 10;
            // Only the budget left over after the split positions is shared out; otherwise both
            // lengths stay 0 and the piece is unsplit. Example: budget 20 with XSplit 5 and YSplit
            // 3 leaves 12; Rnd picks a width from 0 to 12, say 4, and the height gets the
            // remaining 8.
            if (XSplit + YSplit < Mass)
            {
                Mass -= (XSplit + YSplit);
                SplitWidth_StretchLength = Rnd.Next(0, Mass + 1);
                SplitHeight_StretchLength = Mass - SplitWidth_StretchLength;
            }
            SetUp_SplitScaler(XSplit, YSplit, SplitWidth_StretchLength, SplitHeight_StretchLength, HasHoleInCentre, Rnd);
        }
        public void SetUp_SplitScaler(int XSplit, int YSplit, float SplitWidth_StretchLength, 
                                      float SplitHeight_StretchLength, bool HasHoleInCentre, Random Rnd)
        {
            // Split positions are stored even when no split is made.
            XSplitPoint = XSplit;
            YSplitPoint = YSplit;
            IsSplitVertical = false;
            IsSplitHorizontal = false;
            IsSplit = false;

            // With both lengths zero, IsSplit stays false, so an earlier split is cleared by this
            // call.
            if (SplitWidth_StretchLength != 0 || SplitHeight_StretchLength != 0)
            {
                // Both axes start as split; any axis given length 0 is then dropped, so lengths of
                // width 0 and height 8 give a vertical-only split.
                IsSplit = true; IsSplitHorizontal = true; IsSplitVertical = true;
                VerticalSpltLength = SplitHeight_StretchLength;
                HorizontalSplitLength = SplitWidth_StretchLength;
                Rnd.Next(0, 3);

                if (HorizontalSplitLength == 0)
                {
                    IsSplitHorizontal = false;
                }
                if (VerticalSpltLength == 0)
                {
                    IsSplitVertical = false;
                }
                // The hole flag is only updated when a split is made, so a setup with no split
                // keeps the earlier value.
                SpecialDraw_SkipCropToAllowForHole = HasHoleInCentre;
            }
        }

        /// <summary>Adds the split scaler component as a counter<br></br>
        /// by providing the result if the piece is split<br></br>
        /// Gets added cumulatively to SizeOfThisAxis</summary>
        public override void GetSizeAdditive(ref Vector2 SizeOfThisAxis, float ParentScale,
            ref Vector2 XOriginPoint, bool AxisIsHorizontal)
        {
            if (IsSplit)
            {
                // A horizontal query adds the stretched width, and a vertical query adds the
                // stretched height; both are added into the X component of SizeOfThisAxis.
                if (IsSplitHorizontal && AxisIsHorizontal)
                {
                    SizeOfThisAxis.X += HorizontalSplitLength;
                }
                else if (!AxisIsHorizontal)
                {
                    if (IsSplitVertical)
                    {
                        SizeOfThisAxis.X += VerticalSpltLength;
                    }
                }
            }
        }
        /// <summary>
        /// Linear scan that returns the first split scaler among the piece's components, or null
        /// when there is none.
        /// </summary>
        public static Component_SplitScaler GetThisComponent(PixonaPiece piece)
        {
            for (int i = 0; i < piece.components.Count; i++)
            {
                if (piece.components[i] is Component_SplitScaler)
                {
                    return piece.components[i] as Component_SplitScaler;
                }
            }
            return null;
        }

        /* #Purpose 
         * 

            if it's split - horizontally simply adjustthe draw pos and the draw rect
            and redraw until the width of all draws passed is the new total width of the
            player piece

            idea for vertical: if x split, draw until x there, then do the same
            equation but altered for the vertical piece, then when you get to length mod, keep
            it there for what is basically 1px worth, then do the same with length minus mod until
            the end of the piece*/
        public override void DrawComponent(PixonaPiece piece, Vector2 AdditionalOffset, float ScaleMultiplier, SpriteBatch spritebatch, ref int Depth)
        {
            if (IsSplit)
            {
                // Each partial draw below resets Depth to this value, so all strips share one
                // depth.
                int OriginalDepth = Depth;
                // The piece's own draw is skipped, so only the strips drawn here appear.
                piece.SetSkipDraw(true);
                // Saved so that the piece's rect, scale and origin can be restored once the strips
                // are drawn.
                Vector2 OriginalDrawOrigin = piece.DrawOrigin;
                Rectangle OriginalDrawRect = piece.DrawRect;
                Vector2 OriginalVScale = piece.vScale;

                /* VERTICAL SPLIT ONLY ..............................*/
                if (IsSplitVertical && !IsSplitHorizontal)
                {
                    // Top part: rows above YSplitPoint, drawn with the piece's own origin.
                    piece.DrawRect = new Rectangle(OriginalDrawRect.X, OriginalDrawRect.Y, OriginalDrawRect.Width, YSplitPoint);
                    piece.Draw_WithoutComponentDrawOrListDraw(AdditionalOffset, ScaleMultiplier, spritebatch, ref Depth);
                    Depth = OriginalDepth;
                    float OriginalY = piece.DrawOrigin.Y;
                    // Offset for the next strip: the top part's height in screen units, minus the
                    // origin shift, because the later draws use origin Y 0. Example: YSplitPoint
                    // 4, vScale.Y 2, ratio 1 and origin Y 3 give 8 - 6 = 2, which is the top
                    // part's bottom edge.
                    Vector2 X = new Vector2(0, piece.DrawRect.Height * (OriginalVScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    X.Y -= (OriginalY * (OriginalVScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y));
                    piece.DrawOrigin.Y = 0;
                    // One source row at YSplitPoint, scaled vertically by VerticalSpltLength so it
                    // fills the stretch.
                    piece.DrawRect = new Rectangle(OriginalDrawRect.X, OriginalDrawRect.Y + YSplitPoint, OriginalDrawRect.Width, 1);

                    piece.vScale = new Vector2(OriginalVScale.X, OriginalVScale.Y * VerticalSpltLength);

                    piece.Draw_WithoutComponentDrawOrListDraw(AdditionalOffset + X, ScaleMultiplier, spritebatch, ref Depth);
                    Depth = OriginalDepth;
                    // Moves down past the stretched row; in the example above, a length of 8 puts
                    // the bottom part at 2 + 16 = 18.
                    X.Y += ((VerticalSpltLength * (OriginalVScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y)));

                    // Bottom part from YSplitPoint to the end, at the original scale, so row
                    // YSplitPoint appears both in the stretch and as the first row of this part.
                    piece.DrawRect = new Rectangle(OriginalDrawRect.X, OriginalDrawRect.Y + YSplitPoint, OriginalDrawRect.Width, OriginalDrawRect.Height - YSplitPoint);
                    piece.vScale = OriginalVScale;
                    
                    piece.Draw_WithoutComponentDrawOrListDraw(AdditionalOffset + X, ScaleMultiplier, spritebatch, ref Depth);

                    Depth = OriginalDepth;

                    piece.DrawOrigin.Y = OriginalY;
                }
                /* HORIZONTAL SPLIT ONLY ..............................*/
                else if (IsSplitHorizontal && !IsSplitVertical)
                {
                    /* Note X and Y the other way round as definitions have not been completey changed to support this*/
                    DrawHorizontal(AdditionalOffset, OriginalDrawRect, piece, OriginalVScale, ScaleMultiplier, spritebatch, ref Depth);
                }
                /* DOUBLE SPLIT ......................................*/
                else if (IsSplitHorizontal && IsSplitVertical)
                {
                    // Double split: the top band, rows above YSplitPoint, is split by columns in
                    // the same way as the horizontal-only case.
                    DrawHorizontal(AdditionalOffset, new Rectangle(OriginalDrawRect.X, OriginalDrawRect.Y, OriginalDrawRect.Width, YSplitPoint), piece, OriginalVScale, ScaleMultiplier, spritebatch, ref Depth);

                    Depth = OriginalDepth;
                    int CropWidth = XSplitPoint;
                    if (SpecialDraw_SkipCropToAllowForHole)
                    {
                        CropWidth = OriginalDrawRect.Width;
                    }
                    // DrawHorizontal leaves DrawRect as the top band's right part, whose height is
                    // YSplitPoint, so Y here is that band's height less the origin shift. X places
                    // the left edge where the original origin would put it.
                    Vector2 DrawOffset = new Vector2(OriginalDrawOrigin.X * -OriginalVScale.X, piece.DrawRect.Height * OriginalVScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    DrawOffset.Y += ((OriginalDrawOrigin.Y) * -OriginalVScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    // Left piece of the split row: columns up to XSplitPoint, stretched downward
                    // by VerticalSpltLength.
                    piece.DrawRect = new Rectangle(OriginalDrawRect.X, OriginalDrawRect.Y + YSplitPoint, CropWidth, 1);
                    piece.vScale = new Vector2(OriginalVScale.X, OriginalVScale.Y * VerticalSpltLength);

                    piece.DrawOrigin = Vector2.Zero;



                    piece.Draw_WithoutComponentDrawOrListDraw(AdditionalOffset + DrawOffset, ScaleMultiplier, spritebatch, ref Depth);
                    Depth = OriginalDepth;

                    piece.DrawRect = new Rectangle(OriginalDrawRect.X + XSplitPoint, OriginalDrawRect.Y + YSplitPoint, 1, 1);



                    // Without the hole flag, the single pixel at the split corner is stretched
                    // along both axes, after moving right past the left piece, to fill the block
                    // where the two stretches cross.
                    if (!SpecialDraw_SkipCropToAllowForHole)
                    {
                        DrawOffset.X += XSplitPoint * OriginalVScale.X;
                        piece.vScale = new Vector2(OriginalVScale.X * HorizontalSplitLength, OriginalVScale.Y * VerticalSpltLength);
                        piece.Draw_WithoutComponentDrawOrListDraw(AdditionalOffset + DrawOffset, ScaleMultiplier, spritebatch, ref Depth);
                        Depth = OriginalDepth;
                    }
                    // With the hole flag, the corner block is skipped and the whole split row is
                    // drawn again, shifted right by the horizontal stretch; otherwise the right
                    // piece of the row follows the corner block.
                    if (SpecialDraw_SkipCropToAllowForHole)
                    {
                        piece.DrawRect = new Rectangle(OriginalDrawRect.X, OriginalDrawRect.Y + YSplitPoint, OriginalDrawRect.Width, 1);
                        DrawOffset.X += HorizontalSplitLength * OriginalVScale.X;
                    }
                    else
                    {
                        // The width here is the remaining width right of the split.
                        piece.DrawRect = new Rectangle(OriginalDrawRect.X + XSplitPoint, OriginalDrawRect.Y + YSplitPoint, OriginalDrawRect.Width - XSplitPoint, 1);
                        DrawOffset.X += HorizontalSplitLength * OriginalVScale.X;
                    }
                    // The right piece, or the repeated row, gets only the vertical stretch.
                    piece.vScale = new Vector2(OriginalVScale.X, OriginalVScale.Y * VerticalSpltLength);
                    piece.Draw_WithoutComponentDrawOrListDraw(AdditionalOffset + DrawOffset, ScaleMultiplier, spritebatch, ref Depth);

                    Depth = OriginalDepth;
                    // X is reset because DrawHorizontal applies its own origin offset. Y moves
                    // past the stretched row and adds the origin shift back, since the bottom band
                    // is drawn with the original origin Y.
                    DrawOffset.X = 0;
                    DrawOffset.Y += (OriginalVScale.Y * VerticalSpltLength) * Sengine.ScreenRatioUpwardsMultiplier.Y;
                    DrawOffset.Y -= (OriginalDrawOrigin.Y) * -OriginalVScale.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
                    piece.vScale = OriginalVScale;
                    piece.DrawOrigin = OriginalDrawOrigin;
                    // Bottom band, from row YSplitPoint down, split by columns.
                    DrawHorizontal(AdditionalOffset + DrawOffset, new Rectangle(OriginalDrawRect.X, OriginalDrawRect.Y + YSplitPoint,
                        OriginalDrawRect.Width, OriginalDrawRect.Height - YSplitPoint), piece, OriginalVScale, ScaleMultiplier, spritebatch, ref Depth);
                }
                // DrawOrigin is restored inside each branch, so only the rect and scale are reset
                // here.
                piece.DrawRect = OriginalDrawRect; piece.vScale = OriginalVScale;
                // Depth advances by one for the whole split draw, not once per strip.
                Depth++;
            }
            else
            {
                // A split cleared by a new setup gives the piece back its normal draw.
                piece.SetSkipDraw(false);
            }
        }

        /// <summary>
        /// Draws the given source rect as three column strips: columns left of XSplitPoint, the
        /// column at XSplitPoint stretched by HorizontalSplitLength, and the rest from XSplitPoint
        /// on. Origin X is zeroed for these draws, and the start moves left by origin X times
        /// scale, so the left edge lands where the original origin would put it. Example: origin X
        /// 5, vScale.X 2, XSplitPoint 6 and length 10 place the strips at -10, 2 and 22.
        /// </summary>
        private void DrawHorizontal(Vector2 MasterMonsterPositionInScreenSpace, Rectangle OriginalDrawRect, PixonaPiece piece, Vector2 OriginalVScale, float ScaleMultiplier, SpriteBatch spritebatch, ref int Depth)
        {
            int OriginalDepth = Depth;
            float OriginalX = piece.DrawOrigin.X;
            piece.DrawOrigin.X = 0;
            Vector2 BaseStartPosition = new Vector2(OriginalX * -OriginalVScale.X, 0);
            piece.DrawRect = new Rectangle(OriginalDrawRect.X, OriginalDrawRect.Y, XSplitPoint, OriginalDrawRect.Height);
            piece.Draw_WithoutComponentDrawOrListDraw(MasterMonsterPositionInScreenSpace + BaseStartPosition, ScaleMultiplier, spritebatch, ref Depth);
            
            Depth = OriginalDepth;

            BaseStartPosition += new Vector2(piece.DrawRect.Width * OriginalVScale.X, 0);
            BaseStartPosition.X -= (piece.DrawOrigin.X * piece.scale);
            piece.DrawRect = new Rectangle(OriginalDrawRect.X + XSplitPoint, OriginalDrawRect.Y, 1, OriginalDrawRect.Height);
            piece.vScale = new Vector2(OriginalVScale.X * HorizontalSplitLength, OriginalVScale.Y);
            piece.Draw_WithoutComponentDrawOrListDraw(MasterMonsterPositionInScreenSpace + BaseStartPosition, ScaleMultiplier, spritebatch, ref Depth);
            Depth = OriginalDepth;
            BaseStartPosition.X += HorizontalSplitLength * OriginalVScale.X;

            // The column at XSplitPoint is drawn again as the first column of the right part.
            piece.DrawRect = new Rectangle(OriginalDrawRect.X + XSplitPoint, OriginalDrawRect.Y, OriginalDrawRect.Width - XSplitPoint, OriginalDrawRect.Height);
            piece.vScale = OriginalVScale;

            piece.Draw_WithoutComponentDrawOrListDraw(MasterMonsterPositionInScreenSpace + BaseStartPosition, ScaleMultiplier, spritebatch, ref Depth);
            Depth = OriginalDepth;

            // Only origin X is restored here; DrawRect is left as the right part and vScale at the
            // original, and the callers rely on both.
            piece.DrawOrigin.X = OriginalX;

        }

        public virtual void PostDrawComponent(PixonaPiece piece, Vector2 MasterMonsterPositionInScreenSpace, 
                                              float ScaleMultiplier, SpriteBatch spritebatch)
        {

        }
    }
}
