/*
 * Holds the StagePiece objects of a cutscene, split into a background list and a foreground list.
 * It updates them each frame and draws them in either plain or world-offset mode. Pieces are
 * sorted into the two lists once, when they are added, by their isForeGroundPiece flag. The draw
 * methods come in single-SpriteBatch and list-based families, each with SpriteFont and SpringFont
 * variants that lead into one worker. The constructor flag useWorldOffsetDraw picks the mode for
 * DrawStage and for the list-based Draw*Stage methods. The WorldOffsetDraw* methods always use
 * world offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using SEngine.Input;


namespace PixelCharacter.Cutscenes
{
    public class CutsceneStage
    {
		/// <summary>
		/// Filled only through AddStagePiece; pieces update and draw in the order they were added.
		/// </summary>
		List<StagePiece> backgroundPieces; 
		List<StagePiece> foregroundPieces;

		/// <summary>
		/// Set at construction and never changed here.
		/// </summary>
		bool useWorldOffsetDraw;

		public CutsceneStage(bool _useWorldOffsetDraw)
		{
			backgroundPieces = new List<StagePiece>();
			foregroundPieces = new List<StagePiece>();
			useWorldOffsetDraw = _useWorldOffsetDraw;
		}

		/// <summary>
		/// Same as the first constructor followed by SetStagePieces; the given list is not kept,
		/// only the pieces in it.
		/// </summary>
		public CutsceneStage(List<StagePiece> rects, bool _useWorldOffsetDraw)
		{
			backgroundPieces = new List<StagePiece>();
			foregroundPieces = new List<StagePiece>();
			useWorldOffsetDraw = _useWorldOffsetDraw;
			SetStagePieces(rects);
		}

		/// <summary>
		/// Appends rather than replaces: pieces already on the stage stay. A piece passed twice is
		/// updated and drawn twice.
		/// </summary>
		public void SetStagePieces(List<StagePiece> pieces)
		{
			foreach (StagePiece backgroundPiece in pieces) {
				AddStagePiece (backgroundPiece);
			}
		}

		/// <summary>
		/// The foreground flag is read only here, so changing it on a piece later does not move the
		/// piece between lists.
		/// </summary>
		public void AddStagePiece(StagePiece piece)
		{
			if (piece.isForeGroundPiece) {
				foregroundPieces.Add (piece);
			} else {
				backgroundPieces.Add (piece);
			}
		}

		/// <summary>
		/// Foreground pieces update before background pieces, the reverse of the order DrawStage
		/// draws them in.
		/// </summary>
		public void UpdateStage(float DeltaTime, TouchInput touchInput)
		{
			if (foregroundPieces != null) {
				for (int i = 0; i < foregroundPieces.Count; i++) {
					foregroundPieces [i].UpdateStagePiece (touchInput, DeltaTime);
				}
			}
			if (backgroundPieces != null) {
				for (int i = 0; i < backgroundPieces.Count; i++) {
					backgroundPieces [i].UpdateStagePiece (touchInput, DeltaTime);
				}
			}
		}

		/// <summary>
		/// Ignores useWorldOffsetDraw and always calls WorldOffsetDrawStagePiece with the HUD
		/// texture and offset; DrawStage chooses between this and DrawBackgroundStage.
		/// </summary>
		public void WorldOffsetDrawBackgroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
		{
			if (backgroundPieces != null) {
				for (int i = 0; i < backgroundPieces.Count; i++) {
					backgroundPieces [i].WorldOffsetDrawStagePiece (pointspritebatch, HUDCommon, offset);
				}
			}
		}

		public void WorldOffsetDrawForegroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
		{
			if (foregroundPieces != null) {
				for (int i = 0; i < foregroundPieces.Count; i++) {
					foregroundPieces [i].WorldOffsetDrawStagePiece(pointspritebatch, HUDCommon, offset);
				}
			}
		}

		public void DrawBackgroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
		{
			DrawBackgroundStage (pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset, null);
		}

		public void DrawBackgroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SEngine.SpringFont springFont, Vector2 offset)
		{
			DrawBackgroundStage (pointspritebatch, SpriteSheet, HUDCommon, null, offset, springFont);
		}

		/// <summary>
		/// Worker behind both public single-batch background overloads; each piece gets
		/// DrawStagePiece with the HUD texture and offset.
		/// </summary>
		void DrawBackgroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset, SEngine.SpringFont springFont = null)
		{
			if (backgroundPieces != null) {
				for (int i = 0; i < backgroundPieces.Count; i++) {
					backgroundPieces [i].DrawStagePiece (pointspritebatch, HUDCommon, offset);
				}
			}
		}

		public void DrawForegroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
		{
			DrawForegroundStage (pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset, null);
		}

		public void DrawForegroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SEngine.SpringFont springFont, Vector2 offset)
		{
			DrawForegroundStage (pointspritebatch, SpriteSheet, HUDCommon, null, offset, springFont);
		}

		void DrawForegroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset, SEngine.SpringFont springFont = null)
		{
			if (foregroundPieces != null) {
				for (int i = 0; i < foregroundPieces.Count; i++) {
					foregroundPieces [i].DrawStagePiece (pointspritebatch, HUDCommon, offset);
				}
			}
		}
		/// <summary>
		/// Always draws in world-offset mode, whatever useWorldOffsetDraw holds; the null argument
		/// sends the call to the worker below.
		/// </summary>
		public void WorldOffsetDrawBackgroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
		{
			WorldOffsetDrawBackgroundStage (spriteBatchList, textureList, spriteFontList, null, offset);
		}
		public void WorldOffsetDrawBackgroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SEngine.SpringFont> springFontList, Vector2 offset)
		{
			WorldOffsetDrawBackgroundStage (spriteBatchList, textureList, null, springFontList, offset);
		}
		/// <summary>
		/// The SpriteFont list wins when both lists are given. If both are null, nothing is drawn.
		/// </summary>
		void WorldOffsetDrawBackgroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, List<SEngine.SpringFont> springFontList, Vector2 offset)
		{
			if (spriteFontList != null) {
				if (backgroundPieces != null) {
					for (int i = 0; i < backgroundPieces.Count; i++) {
						backgroundPieces [i].WorldOffsetDrawStagePiece (spriteBatchList, textureList, spriteFontList, offset);
					}
				}
			} else if (springFontList != null) {
				if (backgroundPieces != null) {
					for (int i = 0; i < backgroundPieces.Count; i++) {
						backgroundPieces [i].WorldOffsetDrawStagePiece (spriteBatchList, textureList, springFontList, offset);
					}
				}
			}
		}

		public void WorldOffsetDrawForegroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
		{
			WorldOffsetDrawForegroundStage (spriteBatchList, textureList, spriteFontList, null, offset);
		}
		public void WorldOffsetDrawForegroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SEngine.SpringFont> springFontList, Vector2 offset)
		{
			WorldOffsetDrawForegroundStage (spriteBatchList, textureList, null, springFontList, offset);
		}
		/// <summary>
		/// Same choice as the background worker, but public, so a caller can pass both lists; the
		/// SpriteFont list is then the one used.
		/// </summary>
		public void WorldOffsetDrawForegroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, List<SEngine.SpringFont> springFontList, Vector2 offset)
		{
			if (spriteFontList != null) {
				if (foregroundPieces != null) {
					for (int i = 0; i < foregroundPieces.Count; i++) {
						foregroundPieces [i].WorldOffsetDrawStagePiece (spriteBatchList, textureList, spriteFontList, offset);
					}
				}
			} else if (springFontList != null) {
				if (foregroundPieces != null) {
					for (int i = 0; i < foregroundPieces.Count; i++) {
						foregroundPieces [i].WorldOffsetDrawStagePiece (spriteBatchList, textureList, springFontList, offset);
					}
				}
			}
		}

		public void DrawBackgroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> fontList, Vector2 offset)
		{
			DrawBackgroundStage(spriteBatchList, textureList, fontList, null,  offset);
		}

		public void DrawBackgroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SEngine.SpringFont> springFontList, Vector2 offset)
		{
			DrawBackgroundStage(spriteBatchList, textureList, null, springFontList, offset);
		}

		/// <summary>
		/// Chooses the font family first and then the piece method from useWorldOffsetDraw. With
		/// the flag set, this draws exactly like WorldOffsetDrawBackgroundStage.
		/// </summary>
		public void DrawBackgroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, List<SEngine.SpringFont> springFontList, Vector2 offset)
		{
			if (spriteFontList != null) {
				if (backgroundPieces != null) {
					if (useWorldOffsetDraw) {
						for (int i = 0; i < backgroundPieces.Count; i++) {
							backgroundPieces [i].WorldOffsetDrawStagePiece (spriteBatchList, textureList, spriteFontList, offset);
						}
					} else {
						for (int i = 0; i < backgroundPieces.Count; i++) {
							backgroundPieces [i].DrawStagePiece (spriteBatchList, textureList, spriteFontList, offset);
						}
					}
				}
			} else if (springFontList != null) {
				if (backgroundPieces != null) {
					if (useWorldOffsetDraw) {
						for (int i = 0; i < backgroundPieces.Count; i++) {
							backgroundPieces [i].WorldOffsetDrawStagePiece (spriteBatchList, textureList, springFontList, offset);
						}
					} else {
						for (int i = 0; i < backgroundPieces.Count; i++) {
							backgroundPieces [i].DrawStagePiece (spriteBatchList, textureList, springFontList, offset);
						}
					}
				}
			}
		}

		/// <summary>
		/// Passing null as a fifth argument makes the call bind to the private worker below rather
		/// than to this overload.
		/// </summary>
		public void DrawForegroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> fontList, Vector2 offset)
		{
			DrawForegroundStage(spriteBatchList, textureList, fontList, offset, null);
		}

		public void DrawForegroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SEngine.SpringFont> springFontList, Vector2 offset)
		{
			DrawForegroundStage(spriteBatchList, textureList, null, offset, springFontList);
		}

		/// <summary>
		/// Here offset comes before springFontList and the piece-list check comes before the font
		/// choice. The outcome matches the background worker: the SpriteFont list first, then the
		/// SpringFont list, else nothing.
		/// </summary>
		void DrawForegroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset, List<SEngine.SpringFont> springFontList = null)
		{
			if (foregroundPieces != null) {
				if (spriteFontList != null) {
					if (useWorldOffsetDraw) {
						for (int i = 0; i < foregroundPieces.Count; i++) {
							foregroundPieces [i].WorldOffsetDrawStagePiece (spriteBatchList, textureList, spriteFontList, offset);
						}
					} else {
						for (int i = 0; i < foregroundPieces.Count; i++) {
							foregroundPieces [i].DrawStagePiece (spriteBatchList, textureList, spriteFontList, offset);
						}
					}
				} else if (springFontList != null) {
					if (useWorldOffsetDraw) {
						for (int i = 0; i < foregroundPieces.Count; i++) {
							foregroundPieces [i].WorldOffsetDrawStagePiece (spriteBatchList, textureList, springFontList, offset);
						}
					} else {
						for (int i = 0; i < foregroundPieces.Count; i++) {
							foregroundPieces [i].DrawStagePiece (spriteBatchList, textureList, springFontList, offset);
						}
					}
				}
			}
		}

		/// <summary>
		/// Background pieces are drawn before foreground pieces. useWorldOffsetDraw sends both
		/// halves through the same mode.
		/// </summary>
		public void DrawStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
		{
			if (useWorldOffsetDraw) {
				//Draw background pieces
				WorldOffsetDrawBackgroundStage (pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset);
				//Draw foreground pieces
				WorldOffsetDrawForegroundStage (pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset);
			} else {
				//Draw background pieces
				DrawBackgroundStage (pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset);
				//Draw foreground pieces
				DrawForegroundStage (pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset);
			}
		}
    }
}
