/*
 * Subclasses GameObject with only an empty constructor and adds no state or behaviour of its own.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    class EffectsText : GameObject
    {
        public EffectsText()
        {
        }
    }
}
