/*
 * Defines a scenery piece for cutscene stages: a GameObject, flagged as background or foreground,
 * that updates its colours and draws itself either with a given sprite batch and texture or with
 * ones picked by index from shared lists.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Input;

namespace PixelCharacter.Cutscenes
{
    /// <summary>
    /// Class to design non-interactive, backgrounds.
    /// This is useful to display backgrounds or foregroudns in cinematics.
    /// </summary>
    
    public class StagePiece : GameObject
    {
        /// <summary>
        /// False, meaning background, when the constructor argument is omitted.
        /// </summary>
        public bool isForeGroundPiece;

        /// <summary>
        /// Indices into the texture and sprite batch lists used by the list-based draws. Both
        /// default to 0, and the byte type limits them to 0–255; an index past a list's end throws
        /// when the piece is drawn.
        /// </summary>
        public byte textureSheetToUse;

        public byte spriteBatchToUse;


        public StagePiece(bool drawInForeground = false)
        {
            isForeGroundPiece = drawInForeground;
        }

        /// <summary>
        /// Argument order differs from the field order: the texture index comes first, the sprite
        /// batch index second.
        /// </summary>
        public void SetRenderData(byte textureSheetIndex, byte spriteBatchIndex) {
            spriteBatchToUse = spriteBatchIndex;
            textureSheetToUse = textureSheetIndex;
        }

        /// <summary>
        /// Only the colour animation advances; touch input is not used.
        /// </summary>
        public virtual void UpdateStagePiece(TouchInput _touchInput, float deltaTime)
        {
            base.UpdateColours(deltaTime);
        }

        public virtual void DrawStagePiece(SpriteBatch pointspritebatch, Texture2D environmentSheet, Vector2 offset)
        {
            base.Draw(pointspritebatch, environmentSheet, offset);
        }

        public virtual void WorldOffsetDrawStagePiece(SpriteBatch pointspritebatch, Texture2D environmentSheet, Vector2 offset) {
            // Draws at vLocation shifted by offset, with the piece's scale and zero rotation.
            base.WorldOffsetDraw(pointspritebatch, environmentSheet, vLocation + offset, scale, 0);
        }

        /// <summary>
        /// The font lists are not used by any of the list-based draws; only the indexed batch and
        /// texture are.
        /// </summary>
        public virtual void WorldOffsetDrawStagePiece(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset) {
            base.WorldOffsetDraw(spriteBatchList[spriteBatchToUse], textureList[textureSheetToUse], vLocation + offset, scale, 0);
		}

        /// <summary>
        /// Unlike the single-batch overload, this one passes no offset to Draw.
        /// </summary>
        public virtual void DrawStagePiece(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset) {
            base.Draw(spriteBatchList[spriteBatchToUse], textureList[textureSheetToUse]);
		}

		public virtual void WorldOffsetDrawStagePiece(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpringFont> springFontList, Vector2 offset)
		{
            base.WorldOffsetDraw(spriteBatchList[spriteBatchToUse], textureList[textureSheetToUse], vLocation + offset, scale, 0);
		}

		public virtual void DrawStagePiece(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpringFont> springFontList, Vector2 offset)
		{
            base.Draw(spriteBatchList[spriteBatchToUse], textureList[textureSheetToUse]);
		}
    }
}
