/*
 * Shows an island's rank on the map screen by wrapping a rank-only FishRankDisplay. The
 * constructor picks the island's worstrank when that rank is set, falls back to rank E when the
 * island has any Percent above zero, and otherwise creates no display. Drawing and repositioning
 * both do nothing when there is no display.
 */
using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.FishingGameMode.GameController.CatchResults;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
namespace DesertIslandFishing.MapScreen.Map.Break
{
    class FRank
    {
        FishRankDisplay fishrank;
        bool Active;
        public Vector2 Vlocation;
        public Vector2 OffsetForFishRank;

        public FRank(Player player, IslandName island)
        {            
            Active = false;

            // The checks run in order: a recorded worst rank wins, and Percent is consulted only
            // for Unranked islands.
            if (player.livestats.IslandStatuses[(int)island].worstrank != FishRank.Unranked)
            {
                Active = true;

                fishrank = new FishRankDisplay(player.livestats.IslandStatuses[(int)island].worstrank);
            }
            else if (player.livestats.IslandStatuses[(int)island].Percent > 0)
            {
                Active = true;
                fishrank = new FishRankDisplay(FishRank.E);
            }
        }

        /// <summary>
        /// The final position adds three parts: the caller's Offset, OffsetForFishRank and
        /// Vlocation.
        /// </summary>
        public void DrawFishRankDisplay(ref Vector2 Offset)
        {
            if (fishrank != null)
            {
                fishrank.DrawRank(Offset + OffsetForFishRank + Vlocation);
            }
        }

        /// <summary>
        /// Returns 0 when there is no display; otherwise it returns the card's scaled width from
        /// FishRankDisplay. In both cases Vlocation is reset to zero.
        /// </summary>
        public float SetPositionsOnRotate()
        {
            float OffsetX = 0;

            Vlocation = Vector2.Zero;

            if (fishrank != null)
            {
                OffsetX = fishrank.SetPositionOnRotate();
                
                OffsetForFishRank.X = 0f;
                OffsetForFishRank.Y = 0f;
            }
            return OffsetX;
        }
    }
}
