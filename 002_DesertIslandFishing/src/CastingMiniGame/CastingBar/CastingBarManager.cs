/*
 * Declares a casting bar manager type that has only a parameterless constructor, which does
 * nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using System.Runtime.Serialization.Formatters;

namespace DesertIslandFishing.CastingMiniGame.CastingBar
{
    class CastingBarManager
    {
        public CastingBarManager()
        {
        }       
    }
}
