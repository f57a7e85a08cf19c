/*
 * Defines a cast mechanic type whose constructor and its per-frame update, which takes the player,
 * both do nothing when called.
 */
using SEngine;
using Microsoft.Xna.Framework;

using SEngine.Localization;
using SEngine.Rendering;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing.FishingGameMode.CastingMiniGame
{
    class CastMechanic
    {

        public CastMechanic()
        {

        }

        public void UpdateCastMechanic(Player player)
        {
        }
    }
}
