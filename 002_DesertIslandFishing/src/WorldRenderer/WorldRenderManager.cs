/*
 * Owns and drives the island scene: the ocean, island, sky, people, placeable customisation items
 * and front pets. The constructor builds each part, sets the rod texture for the selected hero and
 * positions everything. Each frame the update moves the camera and people, then the scenery, and
 * re-positions everything when the screen orientation flips. SetupPlaceableItems must be called
 * separately to fill the custom items.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using WorldRend = DesertIslandFishing.WorldRenderer;
using Game = DesertIslandFishing.Game;
using PlayerDir = DesertIslandFishing.PlayerDir;
using GeneralUI = DesertIslandFishing.GeneralUI;
using Heroes = DesertIslandFishing.Heroes;
using Island = DesertIslandFishing.WorldRenderer.Island;
using SIAP = TaldeVan;
using Tutorial = DesertIslandFishing.Tutorials;

namespace DesertIslandFishing.WorldRenderer
{
    class WorldRenderManager
    {

        Game.World.Ocean.OceanRenderer oceanrenderer;
        public WorldRend.Island.IslandManager islandmanager;

        /// <summary>
        /// Static, so each new instance replaces the people manager that other code reaches through
        /// this class.
        /// </summary>
        internal static Heroes.Peoplemanager peoplemanager;

        WorldRend.Sky.SkyManager skymanager;

        Island.Customization.CustItemsHolder custItems;

        public WorldRenderManager(Player player,Microsoft.Xna.Framework.Content.ContentManager contentmanager)
        {
            oceanrenderer = new Game.World.Ocean.OceanRenderer();

            peoplemanager = new Heroes.Peoplemanager(player.herocontainer.GetCurentlySelectedHero(),player);


            islandmanager = new Island.IslandManager(player);
            skymanager = new WorldRend.Sky.SkyManager();
            // The selected hero, cast to int, picks that hero's rod info; its current rod index,
            // cast to RodType, selects the texture to load.
            Heroes.Rod.SetRodTexture((Rods.RodType)player.inventory.rodinfo[((int)player.herocontainer.GetCurentlySelectedHero())].GetCurrentHerosRodIndex(player), contentmanager);
            custItems = new Island.Customization.CustItemsHolder();
            
            // Called last because it reaches into every part created above.
            SetPositionsOnRotate();
        }

        public void SetupPlaceableItems(Player player)
        {
            custItems.SetupPlacableItems(player);
        }


        public void UpdateWorldRenderManager(float DeltaTime, Player player, Microsoft.Xna.Framework.Content.ContentManager contentmanager)
        {


            // The camera and people always get the frame's real DeltaTime, since they update
            // before the tutorial substitution below.
            FishingCameraManager.UpdateCameraManager(DeltaTime, player);
            peoplemanager.UpdatePeoplemanager(DeltaTime, contentmanager, player);

            // While a tutorial is active, the ocean, island and sky run on
            // GameFlags.ReferencedDeltaTime instead.
            if (Tutorial.TutorialManager.TutorialIsActive)
            {
             DeltaTime =   GameFlags.ReferencedDeltaTime;
            }


            oceanrenderer.UpdateOceanRenderer(DeltaTime);
            islandmanager.UpdateIslandManager(DeltaTime, player);
            skymanager.UpdateSkyManager(DeltaTime);
            // Re-positioning happens after the updates, on the frame Orientation reports a flip.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
        }

        public void DrawWorldRenderManager()
        {


            // Drawn back to front: sky, ocean and island, then the back custom items, people and
            // front custom items, with the front pets last.
            skymanager.DrawSkyManager();


            oceanrenderer.DrawOceanRenderer(AssetContainer.pointspritebatch);
            islandmanager.DrawISland();
            // During PlacementCustomization the custom items and people are not drawn here, but
            // the front pets still are.
            if (Game1.gamestate != GAMESTATE.PlacementCustomization)
            {
                custItems.DrawCustItemsBack();
                peoplemanager.DrawPeoplemanager();
                custItems.DrawCustItemsFront();
            }
            islandmanager.DrawFrontPets();
        }



        
        void SetPositionsOnRotate()
        {
            // The camera is reset to the horizon before each part re-positions itself.
            FishingCameraManager.SetCameraToHorizonPosition();
            oceanrenderer.SetPositionsOnRotate();
            islandmanager.SetPositionsOnRotate();
            peoplemanager.SetPositionsOnRotate();
            skymanager.SetPositionsOnRotate();
            custItems.SetPositionsOnRotate();
        }



        
        


    }
}
