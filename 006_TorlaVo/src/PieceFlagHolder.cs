/*
 * Stores boolean flags for a piece: two general flags addressed by the PieceFlag enum, plus a
 * game-specific array sized by the constructor.
 */
using System;

namespace TorlaVo
{
    public class PieceFlagHolder
    {
        public Boolean[] PieceFlags;
        public Boolean[] GameSpecificPieceFlags;

        public PieceFlagHolder(int NumberOfSpecialFlagseForThis)
        {
            GameSpecificPieceFlags = new bool[NumberOfSpecialFlagseForThis];
            PieceFlags = new bool[2];
        }
        public void SetFlag(PieceFlag flag, bool SetToThis)
        {
            PieceFlags[(int)flag] = SetToThis;
        }
    }
}
