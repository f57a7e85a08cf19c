/*
 * Each of the four methods, the constructor included, has an empty body, so calling them has no
 * effect.
 */
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.Journal.Entries;
using DesertIslandFishing.Journal.HeldItems;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.Journal.CategoryMain
{
    class Category_TradeOrSellManager
    {
        public Category_TradeOrSellManager()
        {

        }
        public void UpdateCategory_TradeOrSellManager()
        {

        }
        public void DrawCategory_TradeOrSellManager()
        {

        }
        public void SetPositionsOnRotate()
        {

        }
    }
}
