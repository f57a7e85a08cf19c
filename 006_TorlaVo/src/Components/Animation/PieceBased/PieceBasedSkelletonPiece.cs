/*
 * Holds a skeleton piece's name and the name of its root.
 */
namespace TorlaVo.Components.Animation.PieceBased
{
    class PieceBasedSkelletonPiece
    {
        public string PieceName;
        public string Root;

        public PieceBasedSkelletonPiece()
        {

        }


    }
}
