/*
 * Links a piece name to its parent's name. IsRoot is true only for the exact spellings "ROOT" and
 * "Root", so "root" does not count.
 */
namespace TorlaVo.Components.Animation.PieceBased.Sub
{
    class Piece_Hierarchy
    {
        public string ThisPieceName;
        public string RootForThisPiece;
        public bool IsRoot;

        public Piece_Hierarchy(string _ThisPieceName, string _RootForThisPiece)
        {
            ThisPieceName = _ThisPieceName;
            RootForThisPiece = _RootForThisPiece;
            IsRoot = false;
            if (RootForThisPiece == "ROOT" || RootForThisPiece == "Root")
            {
                IsRoot = true;
            }
        }






    }
}
