/*
 * Wraps the depth gauge for casual mode. The manager is built only if FlagSettings.IsCasualMode is
 * true at construction, and update and draw pass on to it under the same flag.
 */
using SEngine;
using Microsoft.Xna.Framework;
using PixelCharacter;
using DesertIslandFishing.PlayerDir;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.Rods;
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.FishingGameMode.CastingMiniGame;
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.Overlays;
using DesertIslandFishing.GeneralUI.GameHUD.CasualMode.DepthGuage;
namespace DesertIslandFishing.GeneralUI.GameHUD.CasualMode
{
    class CasualModeUIManager
    {
        private DepthGuageManager depthguagemanager;
        public CasualModeUIManager()
        {
            // The manager exists only if the flag was true here, so the flag must keep its startup
            // value; if it became true later, update and draw would reach a null manager.
            if(FlagSettings.IsCasualMode == true)
            {
                this.depthguagemanager = new DepthGuageManager();
            }
        }
        public void UpdateCasualModeUIManager(Player player, float DeltaTime)
        {
            if(FlagSettings.IsCasualMode == true)
            {
                this.depthguagemanager.UpdateDepthGuageManager(player, DeltaTime);
            }
        }
        public void DrawCasualModeUIManager()
        {
            if(FlagSettings.IsCasualMode == true)
            {
                this.depthguagemanager.DrawDepthGuageManager();
            }
        }
    }
}
