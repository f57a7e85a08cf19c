/*
 * Owns the island, its decorations and an optional drone manager, and passes update, draw and
 * rotate calls on to them. The drone manager exists only if the SuperDroidPack has been bought at
 * least once or player.Dr_One is true, and each use checks it for null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace DesertIslandFishing.WorldRenderer.Island
{
    class IslandManager
    {
        /// <summary>
        /// Static, so each new IslandManager replaces the island seen through this field.
        /// </summary>
        static internal Island island;
        Decorations.DecorationManager decorationmanager;
        Vector2 islandlocation;


        AmaDrone.DroneManager dronemanager;

        public IslandManager(Player player)
        {
            island = new Island();


                decorationmanager = new Decorations.DecorationManager(player);

                if (player.stats.GetTimesPurch(PlayerDir.SData.ThisShopIconType.SuperDroidPack) > 0 || player.Dr_One)
                {
                    dronemanager = new AmaDrone.DroneManager();
                }
            
        }

        public void UpdateIslandManager(float DeltaTime,Player player)
        {
            island.UpdateIsland(DeltaTime);
                decorationmanager.UpdateDecorationManager(DeltaTime);

                if (dronemanager != null) { dronemanager.UpdateDroneManager(DeltaTime, player); }
            
        }

        public void DrawISland()
        {

            // Draw order sets layering: back decorations, the island, front decorations, then
            // drones on top.
            decorationmanager.DrawDecorationbehingIsland(islandlocation);

            island.DrawIsland();

                decorationmanager.DrawDecorationManager(islandlocation);

            


                if (dronemanager != null)
                {
                    
                    dronemanager.DrawDroneManager();
                }
            
        }

        public void DrawFrontPets()
        {
            decorationmanager.DrawFrontPets(islandlocation);
        }
        public void SetPositionsOnRotate()
        {
            island.SetPositionsOnRotate();
                decorationmanager.SetPositionsOnRotate();
            // Copied after the island moves, so it must follow island.SetPositionsOnRotate. Until
            // this first runs, islandlocation is the zero vector.
            islandlocation = island.vLocation;
            if (dronemanager != null)
            {
                dronemanager.SetPositionsOnRotate(island.vLocation, island.scale);
            }
        }
    }
}
