/*
 * Holds only the SelectablePieces on the current page, and ChangePieces rebuilds them. The
 * selection is kept as a type and index, not as an object, so it survives page changes and is
 * re-applied as each page is built. Each update places the pieces in a centred row, and a tap that
 * lands on a piece inside the bounds selects it and fires OUTFIT_CHANGED.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Costumes;
using SEngine;
using SEngine.Input;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Shows one page of the collection's pieces in a row centred on vLocation. Only pieces inside
    /// leftBound and rightBound are drawn and take taps. Tapping a piece selects it and fires
    /// OUTFIT_CHANGED with it.
    /// </summary>
    class SelectablePieceContainer
    {
        public const int PiecesPerPage = 5;
        const float PieceSpacing = 150;

        List<SelectablePiece> pieces = new List<SelectablePiece>();
        /// <summary>
        /// This is the collection's total, not the page's, so MaxPages counts every page.
        /// </summary>
        int pieceCount;
        string selectedType;
        /// <summary>
        /// -1 together with a null type means nothing is selected; no piece matches both.
        /// </summary>
        int selectedIndex = -1;

        public Vector2 vLocation;
        public float leftBound = float.MinValue;
        public float rightBound = float.MaxValue;

        public SelectablePieceContainer(SpriteFont spriteFont, SelectablePieceCollection collection, Vector2 location, CostumeData cosData, SpringFont springFont)
        {
            vLocation = location;
            ChangePieces(collection, 0);
        }

        public int MaxPages
        {
            // Rounds up, so 11 pieces make (11 + 4) / 5 = 3 pages. An empty collection still
            // reports 1.
            get { return Math.Max(1, (pieceCount + PiecesPerPage - 1) / PiecesPerPage); }
        }

        public void ChangePieces(SelectablePieceCollection collection, int page)
        {
            pieceCount = collection.pieces.Count;
            pieces = new List<SelectablePiece>();
            // Page 2 of 11 pieces runs i from 10 to 11, giving one piece. A page past the end
            // gives an empty row.
            for (int i = page * PiecesPerPage; i < Math.Min(pieceCount, (page + 1) * PiecesPerPage); i++)
            {
                SelectablePiece piece = new SelectablePiece(collection.pieces[i]);
                piece.SetSelected(piece.PieceType == selectedType && piece.Index == selectedIndex);
                pieces.Add(piece);
            }
        }

        public void UnselectAllPieces()
        {
            selectedType = null;
            selectedIndex = -1;
            foreach (SelectablePiece piece in pieces)
            {
                piece.SetSelected(false);
            }
        }

        Vector2 PieceLocation(int i)
        {
            // The row is centred on vLocation: 5 pieces sit at -300 to 300, and 2 pieces at -75
            // and 75.
            return vLocation + new Vector2((i - (pieces.Count - 1) * 0.5f) * PieceSpacing, 0);
        }

        bool IsInBounds(Vector2 location)
        {
            // Only the centre's X is tested. The default bounds let everything through.
            return location.X >= leftBound && location.X <= rightBound;
        }

        public void UpdateContainer(float deltaTime, TouchInput touchInput, Vector2 parentLocation)
        {
            for (int i = 0; i < pieces.Count; i++)
            {
                Vector2 location = PieceLocation(i);
                // The piece is updated first, so a piece outside the bounds still moves and still
                // uses up a tap that lands on it, but it isn't selected.
                if (pieces[i].UpdateSelectablePiece(deltaTime, touchInput, location) && IsInBounds(location))
                {
                    // The old selection is cleared before the new type and index are stored.
                    UnselectAllPieces();
                    selectedType = pieces[i].PieceType;
                    selectedIndex = pieces[i].Index;
                    pieces[i].SetSelected(true);
                    CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.OUTFIT_CHANGED, pieces[i]);
                }
            }
        }

        public void DrawContainer(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset, SpringFont springFont = null)
        {
            for (int i = 0; i < pieces.Count; i++)
            {
                if (IsInBounds(PieceLocation(i)))
                {
                    pieces[i].DrawSelectablePiece(pointspritebatch, CostumeSheet, HUDCommon, offset);
                }
            }
        }
    }
}
