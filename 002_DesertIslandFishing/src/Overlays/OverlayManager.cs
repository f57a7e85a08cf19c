using DesertIslandFishing.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace DesertIslandFishing.Overlays
{
    /// <summary>
    /// The overlay flag is only ever set false here, so update and draw do nothing as written.
    /// </summary>
    class OverlayManager
    {
        bool OverlayIsActive;


        public OverlayManager() 
        {
            OverlayIsActive = false;
        }

        public void UpdateOverlayManager(Player player, ref float DeltaTime)
        {
            if (OverlayIsActive)
            {
            }
        }

        public void DrawOverlayManager()
        {
            if (OverlayIsActive)
            {
            }
        }





        public void SetPositionsOnRotate()
        {
            

        }






    }
}
