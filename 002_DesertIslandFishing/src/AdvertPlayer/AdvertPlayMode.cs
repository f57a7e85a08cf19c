/*
 * Offers the same update, draw and rotate entry points as the other modes and keeps an
 * AdvertHolderForGettingBait field; every method body is empty, so calling them has no effect.
 */
using DesertIslandFishing.TackleBox;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace DesertIslandFishing.AdvertPlayer
{
    class AdvertPlayMode
    {
        AdvertHolderForGettingBait advertplayer;
        public AdvertPlayMode()
        {
            
        }
        public void UpdateAdvertPlayMode()
        {
            
        }
        public void DrawAdvertPlayMode()
        {
            
        }
        public void SetPositionsOnRotate()
        {
            
        }
    }
}
