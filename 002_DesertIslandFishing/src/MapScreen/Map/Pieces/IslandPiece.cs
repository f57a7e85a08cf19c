/*
 * Draws one island's piece of the world map from the bait sprite sheet, using a fixed source
 * region and pivot for each island and a dark, faded look for locked islands.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace DesertIslandFishing.MapScreen.Map.Pieces
{
    class IslandPiece : SEngine.GameObject
    {
        public IslandPiece(WorldRenderer.Island.IslandName island, bool IsUnlocked)
        {
            // Each case picks the island's source rectangle on the sheet and the pivot inside it;
            // islands without a case keep the GameObject's default rectangle and origin.
            switch (island)
            {
                case WorldRenderer.Island.IslandName.AntarticaIsland:
                    DrawRect = new Rectangle(301, 0, 375, 90); DrawOrigin = new Vector2(142, 80);
                    break;
                case WorldRenderer.Island.IslandName.CoralIsland:
                    DrawRect = new Rectangle(356, 91, 320, 136); DrawOrigin = new Vector2(124, 47);
                    break;
                case WorldRenderer.Island.IslandName.TreasureIsland:
                    DrawRect = new Rectangle(695, 176, 27, 28); DrawOrigin = new Vector2(11, 12);
                    break;
                case WorldRenderer.Island.IslandName.SwampIsland:
                    DrawRect = new Rectangle(758, 176, 95, 230); DrawOrigin = new Vector2(34, 102);
                    break;
                case WorldRenderer.Island.IslandName.VikingIsland:
                    DrawRect = new Rectangle(889, 385, 135, 285); DrawOrigin = new Vector2(80, 12);
                    break;
                case WorldRenderer.Island.IslandName.KiribatiIsland:
                    DrawRect = new Rectangle(729, 209, 28, 31); DrawOrigin = new Vector2(14, 15);
                    break;
                case WorldRenderer.Island.IslandName.BasicStartingIsland:
                    DrawRect = new Rectangle(723, 176, 34, 32); DrawOrigin = new Vector2(18, 15);
                    break;
            }

            // Locked islands have every colour channel set to 0.05, which makes them almost black,
            // and an alpha of 0.3, which makes them partly transparent.
            if (!IsUnlocked)
            {
                float amount = 0.05f;
                SetAllColours(amount, amount, amount);
                SetAlpha(.3f);
            }
        }

        public void DrawIslandPiece(Vector2 Origin)
        {
            // Origin is passed as the draw offset.
            Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet, Origin);
        }
        public void SetPositionsOnRotate()
        {
            // Uses the same orientation-matched scale call, with factor 2, as the break panel's
            // island icons.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2, false);
        }
    }
}
