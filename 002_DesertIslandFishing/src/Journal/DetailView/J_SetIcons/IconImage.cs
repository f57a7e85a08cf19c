/*
 * Sets up one icon in the journal's set grid according to its category. An empty inventory slot
 * shows as a light grey square and a buy-new-slot entry as a small black square. Any other
 * category shows the fish's icon from FishTexture. That icon is half transparent when the fish is
 * not held and blacked out when it has never been caught.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Journal.DetailView.J_SetIcons
{
    class IconImage : GameObject
    {
        public IconImage(int FishIndex, FishData fishdata,Player player, FishSetCategory Category)
        {

            if (Category == FishSetCategory.Inventory_EmptySlot)
            {
                this.DrawRect = new Rectangle(413, 47, 37, 37);
                this.SetAllColours(0.9f, 0.9f, 0.9f);
            }
            else if (Category == FishSetCategory.Inventory_BuyNewSlot)
            {
                this.DrawRect = new Rectangle(397, 47, 15, 15);
                this.SetAllColours(0, 0, 0);
            }
            else
            {
                // FishIndex must be valid in both fishdata.fish and the player's collection
                // entries. The two inventory categories read neither.
                this.DrawRect = fishdata.fish[FishIndex].IconRect;
                if (player.collection.collectionentries[FishIndex].GetIsCurrentlyHeld() == false)
                {
                    this.SetAlpha(0.5f);
                }

                if (player.collection.collectionentries[FishIndex].HasBeenCaughtAtLeastOnce() == false)
                {
                    this.SetAllColours(0, 0, 0);
                }
            }

            // Every category ends with scale 3, a centred origin and a shift of 10 upward.
            this.scale = 3;
            this.SetDrawOriginToCentre();
            this.vLocation.Y -= 10;
        }

        public void DrawIconImage(Vector2 Location)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.FishTexture, Location);
        }

    }
}
