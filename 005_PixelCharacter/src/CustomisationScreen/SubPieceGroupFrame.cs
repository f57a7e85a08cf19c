/*
 * Draws a nine-piece frame and hosts a sub-piece group picker inside it, moving both to the
 * owner-set vLocation on each update. The picker is given the frame centre plus 40 in X as its
 * parent location. One public constructor takes a sprite font and the other a spring font. Both
 * lead to the private constructor, which hands the chosen font to the picker.
 */
using SEngine.Input;
using PixelCharacter.Costumes;
using SEngine;
using SEngine.Objects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelCharacter.CustomisationScreen
{
    class SubPieceGroupFrame
    {
        NinePieceFrame frame;
        SubPieceGroupPicker piecePicker;
        public Vector2 vLocation;
        public SubPieceGroupFrame(SpriteFont spriteFont) : this(spriteFont, null)
        {
        }
        public SubPieceGroupFrame(SpringFont springFont) : this(null, springFont)
        {
        }
        SubPieceGroupFrame(SpriteFont spriteFont, SpringFont springFont)
        {
            frame = NinePieceFrameGenerator.GetNinePieceFrameForCharacterCreationScreen();
            frame.middleScale = CustomisationDrawRectData.mainAndSubPieceFrameMiddleScale;
            // vLocation still holds its default here, so the picker is first built around (40, 0).
            // The first update moves everything to the real location.
            frame.middlePiece.vLocation = vLocation;
            if(spriteFont != null)
            {
                piecePicker  = new SubPieceGroupPicker(spriteFont, frame.middlePiece.vLocation + new Vector2(40, 0));
            }
            else
            {
                piecePicker = new SubPieceGroupPicker(springFont, frame.middlePiece.vLocation + new Vector2(40, 0));
            }



        }

        public void UpdateSubPieceGroupFrame(float deltaTime, TouchInput touchInput)
        {
            frame.middlePiece.vLocation = vLocation;
            piecePicker.vLocation = vLocation;
            frame.OnUpdate(deltaTime);
            piecePicker.UpdateSubPieceGroupPicker(deltaTime, touchInput, frame.middlePiece.vLocation + new Vector2(40, 0));
        }

        public void DrawSubPieceGroupFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont spriteFont, Vector2 offset, SpringFont springFont)
        {
            frame.OnDraw(pointspritebatch, HUDCommon, offset);

            // The sprite font is preferred; with neither font, only the frame is drawn.
            if(spriteFont != null)
            {
                piecePicker.DrawSubPieceGroupPicker(pointspritebatch, SpriteSheet, HUDCommon, spriteFont, offset, null);
            }
            else
            {

            if(springFont != null)
            {
                piecePicker.DrawSubPieceGroupPicker(pointspritebatch, SpriteSheet, HUDCommon, null, offset, springFont);
            }
            }
        }

    }
}
