/*
 * Pairs the root piece of a character with the character component that manages it. Both are set
 * once in the constructor and kept private.
 */
using TorlaVo.Components.PixelCharacter;

namespace TorlaVo.PixelCharacter
{
    public class PixelCharacterContainer
    {

        PixonaPiece thispixelcharacter_StartingFromRoot;
        Component_PixelCharacter ref_Component_PixelCharacter_ExposedFromParent;

        public PixelCharacterContainer(PixonaPiece _thispixelcharacter_StartingFromRoot, Component_PixelCharacter pixelcharacterComponent)
        {
            thispixelcharacter_StartingFromRoot = _thispixelcharacter_StartingFromRoot;
            ref_Component_PixelCharacter_ExposedFromParent = pixelcharacterComponent;
        }


    }
}
