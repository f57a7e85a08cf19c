/*
 * Shows a framed panel with one button per body area, built from one of two fonts; the other is
 * passed as null. Each update centres the frame on vLocation, restacks the buttons beneath it and
 * polls them. Tapping an area that isn't already chosen moves the highlight and fires
 * ROOT_PIECE_TAPPED. The frame is drawn first and the buttons over it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// A framed panel with one button per body area (HEAD, BODY, FEET) stacked down its middle.
    /// Tapping another area highlights it and fires ROOT_PIECE_TAPPED with its RootPieceType.
    /// </summary>
    class RootPieceFrame
    {
        NinePieceFrame frame;
        List<SubPieceButton> buttons = new List<SubPieceButton>();
        /// <summary>
        /// The order here is the button order from top to bottom and the index SetButtonToSelected
        /// takes. HEAD is first so that it matches the initial currentRootPiece.
        /// </summary>
        RootPieceType[] rootTypes = new RootPieceType[] { RootPieceType.HEAD, RootPieceType.BODY, RootPieceType.FEET };
        RootPieceType currentRootPiece = RootPieceType.HEAD;
        public Vector2 vLocation;

        public RootPieceFrame(SpriteFont spriteFont) : this(spriteFont, null)
        {
        }
        public RootPieceFrame(SpringFont springFont) : this(null, springFont)
        {
        }
        RootPieceFrame(SpriteFont spriteFont, SpringFont springFont)
        {
            frame = NinePieceFrameGenerator.GetNinePieceFrameForCharacterCreationScreen();
            frame.middleScale = CustomisationDrawRectData.mainAndSubPieceFrameMiddleScale;

            for (int i = 0; i < rootTypes.Length; i++)
            {
                // Labels are the enum names from ToString, so the buttons read HEAD, BODY and
                // FEET.
                buttons.Add(new SubPieceButton(null, spriteFont, springFont, rootTypes[i].ToString(), 4, CustomisationDrawRectData.subPieceButtonMiddleScale, Vector2.Zero,
                    CustomisationScreenMasterManager.buttonBorderThickness, Color.DimGray.ToVector3(), CustomisationScreenMasterManager.frameColour, CustomisationScreenMasterManager.textColour));
            }
            SetButtonToSelected(0);
        }

        void SetButtonToSelected(int index)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                // The chosen button gets mainColour and every other button goes DimGray.
                buttons[i].MainColor = i == index ? CustomisationScreenMasterManager.mainColour : Color.DimGray.ToVector3();
            }
        }

        public void UpdateRootPieceFrame(float deltaTime, TouchInput touchInput)
        {
            frame.middlePiece.vLocation = vLocation;
            frame.OnUpdate(deltaTime);

            // Buttons stack downwards from 128 above the centre, 10 apart.
            Vector2 position = vLocation + new Vector2(0, -128);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].buttonFrame.middlePiece.vLocation = position;
                // If each button is 60 high, they land at -128, -58 and 12 from vLocation. Each
                // button is placed before its OnUpdate, so its hit test uses this frame's
                // position.
                position.Y += buttons[i].buttonFrame.TotalHeight + 10;

                bool pressed;
                buttons[i].OnUpdate(touchInput, deltaTime, out pressed, Vector2.Zero);
                // Tapping the area already chosen does nothing, so the event never fires twice for
                // the same area.
                if (pressed && rootTypes[i] != currentRootPiece)
                {
                    currentRootPiece = rootTypes[i];
                    SetButtonToSelected(i);
                    CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.ROOT_PIECE_TAPPED, currentRootPiece);
                }
            }
        }

        public void DrawRootPieceFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset, SpringFont springFont = null)
        {
            frame.OnDraw(pointspritebatch, HUDCommon, offset);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].OnDraw(pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset, springFont);
            }
        }
    }
}
