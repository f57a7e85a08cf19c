/*
 * Builds new nine-piece frames for the customisation screen from the template frames stored in
 * CustomisationDrawRectData, and applies the screen's frame colour to the panel frame.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;
using SEngine.Input;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Takes defaults from an already existing nine piece frame object and creates new instances
    /// </summary>
    internal class NinePieceFrameGenerator
    {
        /// <summary>
        /// frameColour is read at call time, so SetColourDefaults must run first, and
        /// customisationScreenFrameDefault must be assigned first too. Only the middle and right
        /// pieces take the frame colour, and the middle piece's alpha is set to 1.0.
        /// </summary>
        internal static NinePieceFrame GetNinePieceFrameForCharacterCreationScreen()
        {
            NinePieceFrame rootFrame = new NinePieceFrame(CustomisationDrawRectData.customisationScreenFrameDefault);
            rootFrame.middlePiece.SetAlpha(false, 1.0f);
            rootFrame.rightPiece.SetAllColours(
                CustomisationScreenMasterManager.frameColour.X, 
                CustomisationScreenMasterManager.frameColour.Y, 
                CustomisationScreenMasterManager.frameColour.Z);
            rootFrame.middlePiece.SetAllColours(
                CustomisationScreenMasterManager.frameColour.X,
                CustomisationScreenMasterManager.frameColour.Y,
                CustomisationScreenMasterManager.frameColour.Z);

            return rootFrame;
        }

        internal static NinePieceFrame GetNinePieceFrameForSubPieceButton(float borderScale)
        {
            NinePieceFrame rootFrame = new NinePieceFrame(CustomisationDrawRectData.customisationScreenButtonDefault);

            return rootFrame;
        }
    }
}
