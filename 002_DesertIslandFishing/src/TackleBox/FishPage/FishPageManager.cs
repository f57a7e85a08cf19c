/*
 * Creates a product page for one fish and passes drawing and rotation layout through to it;
 * updating does nothing.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.GeneralUI;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.FishPage
{
    class FishPageManager
    {
        ProductPageManager productpage;

        

        public FishPageManager(Player player, int FishIndex)
        {
            // The fish index is used as the product index, with the product type set to Fish.
            productpage = new ProductPageManager(RowContainer.ProductType.Fish, player, FishIndex);
        }

        public void UpdatFishPageManager()
        {
        }

        public void DrawFishPageManager(Vector2 Offset)
        {
            productpage.DrawProductPageManager(Offset);
        }

        public void SetPositionsOnRotate(float BaseY, Player player)
        {
            productpage.SetPositionsOnRotate(BaseY, player);
        }
    }
}
