/*
 * Controls three editing frames: a root-piece frame, a sub-piece group frame and a
 * selectable-piece frame. Each frame has a float lerper whose value becomes its draw offset: on x
 * for the first two (negated for the sub-piece frame) and on y for the third. When a root or sub
 * piece is tapped, the shared event manager's events reset the matching lerper to 2000, so that
 * frame is drawn far from its place. Each update advances the lerpers, then repositions and
 * updates the frames from vLocation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;
using SEngine.Input;
using PixelCharacter.Costumes;

namespace PixelCharacter.CustomisationScreen
{
    internal class EditorUIManager
    {
        private RootPieceFrame rootPieceUI = null;

        private SubPieceGroupFrame subPieceUI = null;

        private SelectablePieceFrame selectablePieceUI = null;

        private LerpHandler_Float rootFrameLerper = null;
        private LerpHandler_Float subFrameLerper = null;
        private LerpHandler_Float selectablePieceUILerper = null;

        #region public properties

        public Vector2 vLocation = Vector2.Zero;
        #endregion

        // construtcors
        #region constructors

        public EditorUIManager(SpriteFont spriteFont, CostumeData cosData, SkeletonData skelData)
            : this(spriteFont, null, cosData, skelData)
        { }

        public EditorUIManager(SpringFont springFont, CostumeData cosData, SkeletonData skelData)
            : this(null, springFont, cosData, skelData)
        { }
        
        /// <summary>
        /// Only one font is non-null when called from the public constructors. The SpriteFont path
        /// is taken if that font is set; otherwise the frames get the SpringFont. The final
        /// registration needs CustomisationScreenMasterManager's static event manager to exist
        /// already, or it throws NullReferenceException.
        /// </summary>
        private EditorUIManager(SpriteFont spriteFont, SpringFont springFont, CostumeData cosData, SkeletonData skelData)
        {
            rootFrameLerper = new LerpHandler_Float();
            // Each lerper begins with both value and target at 0, so every frame starts at its
            // laid-out position.
            rootFrameLerper.Value = rootFrameLerper.TargetValue = 0.0f;
            rootFrameLerper.SetLerp(true, rootFrameLerper.Value, 0.0f, 3.0f, false);

            subFrameLerper = new LerpHandler_Float();
            subFrameLerper.Value = subFrameLerper.TargetValue = 0.0f;
            subFrameLerper.SetLerp(true, subFrameLerper.Value, 0.0f, 3.0f, false);

            selectablePieceUILerper = new LerpHandler_Float();
            selectablePieceUILerper.Value = selectablePieceUILerper.TargetValue = 0.0f;
            selectablePieceUILerper.SetLerp(true, selectablePieceUILerper.Value, 0.0f, 3.0f, false);

            if (spriteFont != null)
            {
                rootPieceUI = new RootPieceFrame(spriteFont);

                subPieceUI = new SubPieceGroupFrame(spriteFont);

                selectablePieceUI = new SelectablePieceFrame(spriteFont, cosData, skelData, null);
            }
            else
            {
                rootPieceUI = new RootPieceFrame(springFont);

                subPieceUI = new SubPieceGroupFrame(springFont);

                selectablePieceUI = new SelectablePieceFrame(null, cosData, skelData, springFont);
            }

            CustomisationScreenMasterManager.eventManager.RegisterSubscriber(OnNewEvent);
        }

        private void OnNewEvent(EventType eventType, object data)
        {
            if (eventType == EventType.ROOT_PIECE_TAPPED)
            {
                // Sets value and target to 2000 and restarts the lerp with the constructor's
                // arguments. Draw negates this value, so the sub-piece frame is offset 2000 units
                // to the left.
                subFrameLerper.Value = subFrameLerper.TargetValue = 2000.0f;
                subFrameLerper.SetLerp(true, subFrameLerper.Value, 0.0f, 3.0f, false);
            }
            else if (eventType == EventType.SUB_PIECE_TAPPED)
            {
                selectablePieceUILerper.Value = selectablePieceUILerper.TargetValue = 2000.0f;
                selectablePieceUILerper.SetLerp(true, selectablePieceUILerper.Value, 0.0f, 3.0f, false);
            }
        }

        #endregion

        // methods
        #region public methods
        public void UpdateEditorUIManager(float deltaTime, TouchInput touchInput)
        {
            // The lerpers advance before the frames are placed and updated, so the next draw uses
            // the offsets from this update.
            rootFrameLerper.UpdateLerpHandler(deltaTime);
            subFrameLerper.UpdateLerpHandler(deltaTime);
            selectablePieceUILerper.UpdateLerpHandler(deltaTime);

            // Positions are recomputed each update from vLocation and the reference resolution.
            // For a reference width of 1280, the root frame sits 640 - 130 = 510 right and the
            // sub-piece frame 510 left, both 80 up. For a height of 720, the selectable frame sits
            // 360 - 154 = 206 down.
            rootPieceUI.vLocation = vLocation +
                new Vector2((Sengine.ReferenceScreenRes.X * 0.5f) - 130, -80);

            subPieceUI.vLocation = vLocation +
                new Vector2(-((Sengine.ReferenceScreenRes.X * 0.5f) - 130), -80);

            selectablePieceUI.vLocation = vLocation +
                new Vector2(0, (Sengine.ReferenceScreenRes.Y * 0.5f) - 154);

            rootPieceUI.UpdateRootPieceFrame(deltaTime, touchInput);

            subPieceUI.UpdateSubPieceGroupFrame(deltaTime, touchInput);

            selectablePieceUI.UpdateSelectablePieceFrame(deltaTime, touchInput);

        }

        public void DrawEditorUIManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, SpringFont springFont = null)
        {
            rootPieceUI.DrawRootPieceFrame(
                pointspritebatch,
                SpriteSheet,
                CostumeSheet,
                HUDSheet,
                HUDCommon,
                GameFont,
                new Vector2(rootFrameLerper.Value, 0),
                springFont);

            subPieceUI.DrawSubPieceGroupFrame(
                pointspritebatch,
                SpriteSheet,
                CostumeSheet,
                HUDSheet,
                HUDCommon, 
                GameFont,
                new Vector2(-subFrameLerper.Value, 0),
                springFont);

            selectablePieceUI.DrawSelectablePieceFrame(
                pointspritebatch,
                SpriteSheet,
                CostumeSheet,
                HUDSheet,
                HUDCommon,
                GameFont,
                new Vector2(0, selectablePieceUILerper.Value),
                springFont);
        }

        #endregion
    }
}
