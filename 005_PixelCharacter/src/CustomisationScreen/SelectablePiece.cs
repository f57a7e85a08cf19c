/*
 * Turns one costume piece into a tappable tile: a button frame with the piece's sprite centred on
 * it at four times size. Each update moves both to the given point, lays out the frame and tests
 * the first tap against its outer corners. Selection only changes colours; the owning container
 * decides which piece is selected.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Costumes;
using SEngine;
using SEngine.Input;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// One costume piece shown in a button frame; PieceType and Index name it in the costume data.
    /// </summary>
    class SelectablePiece
    {
        public string PieceType;
        public int Index;
        public bool isSelected;

        public NinePieceFrame frame;
        GameObject pieceIcon;

        public SelectablePiece(CostumePiece piece)
        {
            PieceType = piece.pieceType;
            Index = piece.index;

            frame = NinePieceFrameGenerator.GetNinePieceFrameForSubPieceButton(CustomisationScreenMasterManager.buttonBorderThickness);
            frame.middleScale = CustomisationDrawRectData.subPieceButtonMiddleScale;

            pieceIcon = new GameObject();
            pieceIcon.DrawRect = piece.sourceRect;
            // A centred origin puts the icon at the same point as the frame's middle.
            pieceIcon.scale = 4f;
            pieceIcon.SetDrawOriginToCentre();
            SetSelected(false);
        }

        public void SetSelected(bool selected)
        {
            isSelected = selected;
            Vector3 colour = selected ? CustomisationScreenMasterManager.mainColour : Color.DimGray.ToVector3();
            // The middle shows the selection colour. The right piece gets the frame colour, which
            // NinePieceFrame.OnUpdate copies to the other border pieces.
            frame.middlePiece.SetAllColours(colour.X, colour.Y, colour.Z);
            frame.rightPiece.SetAllColours(CustomisationScreenMasterManager.frameColour.X, CustomisationScreenMasterManager.frameColour.Y, CustomisationScreenMasterManager.frameColour.Z);
        }

        /// <summary>
        /// True when the first tap landed on the frame; the tap is then used up.
        /// </summary>
        public bool UpdateSelectablePiece(float deltaTime, TouchInput touchInput, Vector2 location)
        {
            frame.middlePiece.vLocation = location;
            pieceIcon.vLocation = location;
            frame.OnUpdate(deltaTime);

            // Only tap slot 0 is read, and a negative X means there is no tap. The hit box runs
            // between the corner locations that frame.OnUpdate has just set.
            Vector2 tap = touchInput.MultiTouchTapArray[0];
            if (tap.X >= 0 && EditedCharacterUI.StolenPointVsAABB(tap, frame.topLeftCornerPiece.vLocation, frame.bottomRightCornerPiece.vLocation))
            {
                // The tap is cleared so that later pieces in the same frame see nothing, which
                // means one tap hits at most one piece.
                touchInput.MultiTouchTapArray[0] = new Vector2(float.NegativeInfinity, float.NegativeInfinity);
                return true;
            }
            return false;
        }

        public void DrawSelectablePiece(SpriteBatch pointspritebatch, Texture2D CostumeSheet, Texture2D HUDCommon, Vector2 offset)
        {
            frame.OnDraw(pointspritebatch, HUDCommon, offset);
            pieceIcon.Draw(pointspritebatch, CostumeSheet, offset);
        }
    }
}
