/*
 * Runs one cutscene by pairing a CutsceneStage, which supplies background and foreground scenery,
 * with a CutsceneCueSheet, which plays a sequence of events. StartCutscene starts the cue sheet.
 * UpdateCutscene is then called each frame and reports when the cue sheet has finished. The
 * DrawCutscene overloads call the stage background, the cue sheet events and the stage foreground,
 * in that order. Rendering resources can be passed on each draw call, or stored once through the
 * longer constructors and then used by DrawCutscene(Vector2). Either SpriteFonts or SpringFonts
 * are used, and SpriteFonts take precedence whenever both paths are possible.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using SEngine.Input;

namespace PixelCharacter.Cutscenes
{
    public class Cutscene
    {
        /// <summary>
        /// Optional: every update and draw path checks it for null and skips it.
        /// </summary>
        CutsceneStage stage;

        /// <summary>
        /// May be null for update and draw, which skip it, but StartCutscene calls it without a
        /// null check.
        /// </summary>
        CutsceneCueSheet cueSheet;

        /// <summary>
        /// Resource lists used only by DrawCutscene(Vector2); the two-argument constructor leaves
        /// them null, so that overload then draws nothing.
        /// </summary>
        List<SpriteBatch> spriteBatches;

        List<Texture2D> textures;

        List<SpriteFont> spriteFonts;

        /// <summary>
        /// The constructors set at most one of spriteFonts and springFonts, and which one is set
        /// decides the font path DrawCutscene(Vector2) takes.
        /// </summary>
        List<SpringFont> springFonts;

        /// <summary>
        /// Last value reported by the cue sheet; stays false while there is no cue sheet.
        /// </summary>
        bool cutSceneEnded = false;
        /// <summary>
        /// Stores no render resources, so this cutscene must be drawn with the overloads that take
        /// resources as arguments.
        /// </summary>
        public Cutscene(CutsceneStage _cutsceneStage, CutsceneCueSheet _cueSheet)
        {
            stage = _cutsceneStage;

            cueSheet = _cueSheet;        
        }

        /// <summary>
        /// Passes null for the SpringFont list so that stored-resource drawing takes the SpriteFont
        /// path.
        /// </summary>
        public Cutscene(CutsceneStage _cutsceneStage, CutsceneCueSheet _cueSheet, List<SpriteBatch> spriteBatchesToUseInThisCutscene, List<Texture2D> texturesToUseInThisCutscene, List<SpriteFont> spriteFontsToUseInThisCutscene)
           : this(_cutsceneStage, _cueSheet, spriteBatchesToUseInThisCutscene, texturesToUseInThisCutscene, spriteFontsToUseInThisCutscene, null)
        { }

        public Cutscene(CutsceneStage _cutsceneStage, CutsceneCueSheet _cueSheet, List<SpriteBatch> spriteBatchesToUseInThisCutscene, List<Texture2D> texturesToUseInThisCutscene, List<SpringFont> springFontsToUseInThisCutscene)
            : this(_cutsceneStage, _cueSheet, spriteBatchesToUseInThisCutscene, texturesToUseInThisCutscene, null, springFontsToUseInThisCutscene)
        { }

        /// <summary>
        /// A non-null SpriteFont list wins and the SpringFont list is then ignored; if both are
        /// null, neither font field is set and DrawCutscene(Vector2) draws nothing.
        /// </summary>
        Cutscene(CutsceneStage _cutsceneStage, CutsceneCueSheet _cueSheet, List<SpriteBatch> spriteBatchesToUseInThisCutscene, List<Texture2D> texturesToUseInThisCutscene, List<SpriteFont> spriteFontsToUseInThisCutscene, List<SpringFont> springFontsToUseInThisCutscene)
        {
            stage = _cutsceneStage;

            cueSheet = _cueSheet;

            spriteBatches = spriteBatchesToUseInThisCutscene;

            textures = texturesToUseInThisCutscene;

            if (spriteFontsToUseInThisCutscene != null)
            {
                spriteFonts = spriteFontsToUseInThisCutscene;
            }
            else if (springFontsToUseInThisCutscene != null)
            {
                springFonts = springFontsToUseInThisCutscene;
            }
        }

        /// <summary>
        /// Through StartCuesheetAtEvent, marks the cue sheet's final event as last and plays event
        /// 0; an empty cue sheet makes this do nothing.
        /// </summary>
        public void StartCutscene()
        {
            cueSheet.StartCuesheetAtEvent(0);
        }

        /// <summary>
        /// Updates the stage before the cue sheet each frame. Returns true once the cue sheet
        /// reports that its last event has ended; the cue sheet never clears that flag, so every
        /// later call also returns true.
        /// </summary>
        public bool UpdateCutscene(float DeltaTime, TouchInput touchInput)
        {
            if (stage != null)
            {
                stage.UpdateStage(DeltaTime, touchInput);
            }

            if(cueSheet != null)
            {
                cutSceneEnded = cueSheet.UpdateCueSheet(DeltaTime, touchInput);
            }

            return cutSceneEnded;
        }

        public void DrawCutscene(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpringFont springFont, Vector2 offset)
        {
            // Forwards a null SpriteFont so the private overload falls through to its SpringFont
            // branch.
            DrawCutscene(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, HUDCommon, null, offset, springFont);
        }

		public void DrawCutscene(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont gameFont, Vector2 offset)
        {
            DrawCutscene(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, HUDCommon, gameFont, offset, null);
        }

        /// <summary>
        /// Calls stage background, every cue sheet event, then stage foreground, in that order.
        /// gameFont is tested first, so springFont is used only when gameFont is null; when both
        /// are null nothing is drawn.
        /// </summary>
        void DrawCutscene(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont gameFont, Vector2 offset, SpringFont springFont = null)
        {
            if (gameFont != null)
			{
                if (stage != null)
                {
                    stage.DrawBackgroundStage(spriteBatch, spriteSheet, HUDCommon, gameFont, offset);
                }

                if (cueSheet != null)
                {
                    cueSheet.DrawCueSheet(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, gameFont, offset);
                }

                if (stage != null)
                {
                    stage.DrawForegroundStage(spriteBatch, spriteSheet, HUDCommon, gameFont, offset);
                }
            }
            else if(springFont != null)
            {
                if (stage != null)
                {
                    stage.DrawBackgroundStage(spriteBatch, spriteSheet, HUDCommon, springFont, offset);
                }

                if (cueSheet != null)
                {
                    cueSheet.DrawCueSheet(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, springFont, offset);
                }

                if (stage != null)
                {
                    stage.DrawForegroundStage(spriteBatch, spriteSheet, HUDCommon, springFont, offset);
                }
            }
        }

        public void DrawCutscene(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            DrawCutscene(spriteBatchList, textureList, spriteFontList, offset, null);
        }

        public void DrawCutscene(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpringFont> springFontList, Vector2 offset)
        {
            DrawCutscene(spriteBatchList, textureList, null, offset, springFontList);
        }

        /// <summary>
        /// Same three-step order and font precedence as the single-batch version, but passes the
        /// whole lists down so the stage and events can choose their own entries.
        /// </summary>
        void DrawCutscene(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset, List<SpringFont> springFontList = null)
        {
            if (spriteFontList != null)
            {
                if (stage != null)
                {
                    stage.DrawBackgroundStage(spriteBatchList, textureList, spriteFontList, offset);
                }

                if (cueSheet != null)
                {
                    cueSheet.DrawCueSheet(spriteBatchList, textureList, spriteFontList, offset);
                }

                if (stage != null)
                {
                    stage.DrawForegroundStage(spriteBatchList, textureList, spriteFontList, offset);
                }
            }
            else if(springFontList != null)
            {
                if (stage != null)
                {
                    stage.DrawBackgroundStage(spriteBatchList, textureList, springFontList, offset);
                }

                if (cueSheet != null)
                {
                    cueSheet.DrawCueSheet(spriteBatchList, textureList, springFontList, offset);
                }

                if (stage != null)
                {
                    stage.DrawForegroundStage(spriteBatchList, textureList, springFontList, offset);
                }
            }
        }

        /// <summary>
        /// Uses the lists stored by the constructor: SpriteFonts when they were set, otherwise
        /// SpringFonts, and nothing when neither was stored.
        /// </summary>
        public void DrawCutscene(Vector2 offset)
        {
            if (spriteFonts != null)
            {
                if (stage != null)
                {
                    stage.DrawBackgroundStage(spriteBatches, textures, spriteFonts, offset);
                }

                if (cueSheet != null)
                {
                    cueSheet.DrawCueSheet(spriteBatches, textures, spriteFonts, offset);
                }

                if (stage != null)
                {
                    stage.DrawForegroundStage(spriteBatches, textures, spriteFonts, offset);
                }
            }
            else if(springFonts != null)
            {
                if (stage != null)
                {
                    stage.DrawBackgroundStage(spriteBatches, textures, springFonts, offset);
                }

                if (cueSheet != null)
                {
                    cueSheet.DrawCueSheet(spriteBatches, textures, springFonts, offset);
                }

                if (stage != null)
                {
                    stage.DrawForegroundStage(spriteBatches, textures, springFonts, offset);
                }
            }
        }
    }
}
