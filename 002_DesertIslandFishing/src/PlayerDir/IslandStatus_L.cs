/*
 * Plain per-island record holding the completion percent, the worst fish rank and the locked flag.
 */
using DesertIslandFishing.FishingGameMode;

namespace DesertIslandFishing.PlayerDir
{
    class IslandStatus_L
    {
        public int Percent;
        public FishRank worstrank;
        public bool IsLocked;
    }
}
