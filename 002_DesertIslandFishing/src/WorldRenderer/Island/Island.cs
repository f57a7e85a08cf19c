/*
 * Builds the current island's animated sprite and a separate land-mass sprite from island data,
 * and draws both from one texture using world offsets. On an orientation change both get the pixel
 * scale for the rotation and are placed at the same floor offset.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.WorldRenderer.Island
{
    class Island : AnimatedGameObject
    {
        public GameObject IslandMass;

        Microsoft.Xna.Framework.Graphics.Texture2D DrawWithThis;
        Microsoft.Xna.Framework.Graphics.Texture2D CollisionTexture;

        public Island()
        {
            SceneData.SetBGColours();
            float adjY = 0f;
            float adjX = 0f;
            float adjPIMY = 0f;
            float adjPIMX = 0f;
            int g_FramesOfAnimation = 1;

            float IslandMass_yOffsetShiftIfOnWater = 0f;
            float IslandMass_xOffsetShiftIfOnWater = 0f;

            IslandMass = new GameObject();

            // IslandData fills in, through ref parameters, the frame count, origin adjustments,
            // mass rectangle and shifts, and the texture for the island named by GameFlags in its
            // idle animation.
            DrawRect = IslandData.GetStartingIslandDrawData(GameFlags.GetIslandName(), ref adjY, ref adjX, ref adjPIMY, ref adjPIMX, ref g_FramesOfAnimation, IslandANimationType.Idle, ref IslandMass.DrawRect, ref IslandMass_yOffsetShiftIfOnWater, ref IslandMass_xOffsetShiftIfOnWater, ref DrawWithThis);

            SetUpAnimation(DrawRect, g_FramesOfAnimation, false, adjPIMY, adjPIMX, Game1.Rnd);

            SetDrawOriginToCentre();
            // These adjustments replace both components of the centred origin, so they have to be
            // applied after SetDrawOriginToCentre.
            DrawOrigin.Y = adjY;
            DrawOrigin.X = adjX;

            IslandMass.SetDrawOriginToCentre();
            IslandMass.DrawOrigin.Y = IslandMass_yOffsetShiftIfOnWater;
            IslandMass.DrawOrigin.X = IslandMass_xOffsetShiftIfOnWater;

            scale = SceneData.PixelScale;
        }

        public void UpdateIsland(float DeltaTime)
        {
            UpdateAnimation(DeltaTime);
        }

        public void DrawIsland()
        {
            // The land mass is drawn first, so the animated island is layered over it.
            IslandMass.WorldOffsetDraw(AssetContainer.pointspritebatch, DrawWithThis);

            WorldOffsetDraw(AssetContainer.pointspritebatch, DrawWithThis);
        }

        public void SetPositionsOnRotate()
        {
            scale = SceneData.GetPixelScaleForRotation();
            IslandMass.scale = scale;
            // The mass and the island both use floor offset 25, so they stay vertically aligned in
            // every orientation.
            IslandMass.vLocation.Y = FishingCameraManager.GetOffsetFromFloor(25);

            vLocation.Y = FishingCameraManager.GetOffsetFromFloor(25);
        }
    }
}
