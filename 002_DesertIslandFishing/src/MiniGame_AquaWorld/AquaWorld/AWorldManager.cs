/*
 * Owns the Aqua World backdrop: a background, trees and the ocean. Both ocean and trees scroll by
 * the camera's per-frame distance. Drawing is split in two: PreDrawAWorldManager draws background
 * and trees, and DrawAWorldManager draws the water, so the caller can draw game objects between
 * the two calls.
 */
using DesertIslandFishing.HeroSelection.HeroInfo;
namespace DesertIslandFishing.MiniGame_AquaWorld.AquaWorld
{
    class AWorldManager
    {
        A_OceanManager water;

        BGroundPix Bg;

        TreeManager treemanager;

        public AWorldManager()
        {
            Bg = new BGroundPix();

            // The background is tinted once, at construction, with the LessPale_1 palette colour.
            Bg.SetAllColours(AquaWorldData.LessPale_1);

            this.water = new A_OceanManager();

            this.treemanager = new TreeManager();
        }

        public void UpdateAWorldManager(float DeltaTime, float ScrollThisFrame)
        {
            this.water.UpdateOcean(DeltaTime, ScrollThisFrame);
            treemanager.UpdateTrees(ScrollThisFrame);
        }

        public void PreDrawAWorldManager(Microsoft.Xna.Framework.Vector2 Offset, float WaterHeight)
        {
            Bg.DrawBGroundPix(Offset);
            // Trees receive only WaterHeight, not Offset.
            treemanager.DrawTrees(WaterHeight);
        }

        public void DrawAWorldManager(Microsoft.Xna.Framework.Vector2 Offset, float WaterHeight)
        {            
            this.water.DrawA_OceanManager(Offset, WaterHeight);           
        }

        public void SetPositionsORotate()
        {
            Bg.SetPositiinsOnRotate();
            this.water.SetPositionsOnRotate();
            treemanager.SetPositionsOnRotate();
        }
    }
}
