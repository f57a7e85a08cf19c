/*
 * Holds two boolean flags per piece, indexed by casting a PieceFlag value to int.
 */
namespace AlraNex.MonsterGen.Pieces
{
    class PieceFlagHolder
    {
        public bool[] PieceFlags;
        public PieceFlagHolder()
        {
            PieceFlags = new bool[2];
        }
        public void SetFlag(PieceFlag flag, bool SetToThis)
        {
            PieceFlags[(int)flag] = SetToThis;
        }
    }
}
