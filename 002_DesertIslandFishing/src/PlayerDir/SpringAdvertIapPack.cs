/*
 * Names three packs plus None; each constant takes its default value, 0 to 3, in the order
 * declared.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using Spring.Comms;
using DesertIslandFishing.WorldRenderer.Island;
using TaldeVan;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.PlayerDir
{
    internal enum SpringAdvertIapPack
    {
        MonkeyPack,
        HermitCrab,
        Drone,
        None,
    }
}
