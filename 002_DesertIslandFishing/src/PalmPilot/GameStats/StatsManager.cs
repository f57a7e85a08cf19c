/*
 * Shows a stats page holding only a home icon. It lays out on construction and on any frame where
 * the orientation flipped. Update returns true when the home icon is pressed.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.GameStats
{
    class StatsManager
    {
        HomeIcon homeicon;
        public StatsManager(Player player)
        {
            homeicon = new HomeIcon(player);
            SetPositionsOnRotate();
        }

        public bool UpdateStatsManager(float DeltaTime, Player player, Vector2 Offset)
        {
            if (SEngine.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            // The icon is tested at Vector2.Zero, while drawing uses Offset, so its hit area
            // ignores the page offset.
            if (homeicon.UpdateHomeIcon(player, DeltaTime, Vector2.Zero))
            {
                return true;
            }

            return false;
        }

        public void DrawStatsManager(Vector2 Offset)
        {
            homeicon.DrawHomeIcon(Offset);
        }

        public void SetPositionsOnRotate()
        {
            homeicon.SetPositionsOnRotate();
        }
    }
}
