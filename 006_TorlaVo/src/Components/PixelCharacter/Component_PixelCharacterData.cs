/*
 * Attaches a piece entry reference to a piece as a component and overrides no update or draw
 * methods.
 */
using TorlaVo.PixelCharacter;
using SEngine;
using SEngine.Player;

namespace TorlaVo.Components.PixelCharacter
{
    internal class Component_PixelCharacterData : ComponentBase
    {


        PC_PieceEntry Ref_pieceentry;
	
        public Component_PixelCharacterData(PC_PieceEntry _pieceentry)
        {
            Ref_pieceentry = _pieceentry;
        }


    }
}
