/*
 * Shows the fish from the player's last cast as a large card. The constructor fills the card, and
 * SetPositionsOnRotate scales and places it.
 */
using DesertIslandFishing.TindBagel;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.BuySomething
{
    class FishIconHolder
    {
        TindCard card;
        public FishIconHolder(Player player)
        {
            card = new TindCard();
            bool Trash = false;
            card.SetNewFish(player.livestats.FishDropFroLastCast, player, true, out Trash);
        }

        public void DrawFishIconHolder(Vector2 Offset)
        {
            card.DrawTindCard(0f, Offset, true);
        }

        public void SetPositionsOnRotate()
        {
            card.SetPositionsOnRotate();

            card.scale = 4f;
            card.vLocation = new Vector2(512f, 300f);
            if (Orientation.IsLandscape)
            {
                float inc = 50;
                card.vLocation.Y -= inc;
                // Landscape moves the card up by 50, then back down by 50 times the reduction
                // multiplier; with a multiplier of 0.5, Y becomes 300 - 50 + 25 = 275.
                card.vLocation.Y += inc * Sengine.ScreenRationReductionMultiplier.Y;
            }
        }
    }
}
