using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Character;
using Spring.Comms;
using DesertIslandFishing.UI.WinnersSiteButton;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.Post_Data.Data;
using SEngine.Synergy;
using Spring.Comms.Synergy;
using TaldeVan;
using SEngine.Sound;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.UI.Advertising;

namespace DesertIslandFishing.PlayerDir
{
    /// <summary>
    /// None marks that no advert pack is selected.
    /// </summary>
    internal enum SpringAdvertIapPack
    {
        MonkeyPack,
        HermitCrab,
        Drone,
        None,
    }
}
