using SEngine;

namespace PixelCharacter
{
    /// <summary>
    /// One animated body piece of a Character, drawn at the character's location; cosPiece keeps
    /// the data it was built from.
    /// </summary>
    public class CharacterPiece : AnimatedGameObject
    {
        public CharacterPiecesBaseData cosPiece;

        public CharacterPiece(CharacterPiecesBaseData _cosPiece)
        {
            cosPiece = _cosPiece;
        }
    }
}
