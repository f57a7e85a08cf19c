/*
 * Owns one depth gauge icon and passes the same Location, which keeps its default of zero, to both
 * its update and draw, so the tap area matches the drawn spot.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.PlayerDir;
using Microsoft.Xna.Framework.Input.Touch;
namespace DesertIslandFishing.GeneralUI.GameHUD.CasualMode.DepthGuage
{
    class DepthGuageManager
    {
        private DepthGuageIcon depthguageicon;
        private Vector2 Location;
        public DepthGuageManager()
        {
            this.depthguageicon = new DepthGuageIcon();
        }
        public void UpdateDepthGuageManager(Player player, float DeltaTime)
        {
            this.depthguageicon.UpdateDepthGuageIcon(player, DeltaTime, this.Location);
        }
        
        public void DrawDepthGuageManager()
        {
            this.depthguageicon.DrawDepthGuageIcon(this.Location);
        }
    }
}
