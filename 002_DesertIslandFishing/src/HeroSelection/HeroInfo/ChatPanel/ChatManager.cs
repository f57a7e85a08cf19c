/*
 * Empty placeholder class; its constructor holds no state and does nothing.
 */
using PixelCharacter;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.HeroSelection.HeroInfo.ChatPanel
{
    class ChatManager
    {
        public ChatManager()
        {
        }
    }
}
