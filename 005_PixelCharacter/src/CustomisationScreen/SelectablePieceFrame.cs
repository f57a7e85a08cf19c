/*
 * Places the panel that holds the costume piece picker. Each update centres the frame on
 * vLocation, lays it out, and moves the picker to the same point before updating it. The frame is
 * drawn first and the picker over it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Costumes;
using SEngine;
using SEngine.Input;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// The framed panel along the bottom of the screen that holds the selectable piece picker.
    /// </summary>
    class SelectablePieceFrame
    {
        NinePieceFrame frame;
        SelectablePiecePicker piecePicker;
        public Vector2 vLocation;

        public SelectablePieceFrame(SpriteFont spriteFont, CostumeData cosData, SkeletonData skelData, SpringFont springFont)
        {
            frame = NinePieceFrameGenerator.GetNinePieceFrameForCharacterCreationScreen();
            frame.middleScale = CustomisationDrawRectData.selectablePieceFrameMiddleScale;
            // vLocation hasn't been set at this point, so the picker starts at zero until the
            // first update moves it.
            frame.middlePiece.vLocation = vLocation;
            piecePicker = new SelectablePiecePicker(spriteFont, frame.middlePiece.vLocation, cosData, skelData, springFont);
        }

        public void UpdateSelectablePieceFrame(float deltaTime, TouchInput touchInput)
        {
            frame.middlePiece.vLocation = vLocation;
            frame.OnUpdate(deltaTime);
            piecePicker.vLocation = vLocation;
            piecePicker.UpdateSelectablePiecePicker(deltaTime, touchInput, vLocation);
        }

        public void DrawSelectablePieceFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset, SpringFont springFont = null)
        {
            frame.OnDraw(pointspritebatch, HUDCommon, offset);
            piecePicker.DrawSelectablePiecePicker(pointspritebatch, SpriteSheet, CostumeSheet, HUDSheet, HUDCommon, GameFont, offset, springFont);
        }
    }
}
