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

        /// <summary>
        /// Text handed over by AcivateOverlay; like the rest of this class it is not shown yet.
        /// </summary>
        static string OverlayText;

        internal static void AcivateOverlay(string text)
        {
            OverlayText = text;
        }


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
