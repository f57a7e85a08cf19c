/*
 * Holds no state, and its only constructor does nothing; it has no update, draw or layout methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI.MoreInfo
{
    internal class CODTicket
    {
        public CODTicket()
        {
        }
    }
}
