/*
 * Draws a flat pale-green panel by stretching the white pixel to vScale around its centre. It is
 * sized for the skills column and resized on rotation. UpdateSkillBox advances its colour fade and
 * hit-tests the first release tap against the panel's area.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.HeroSelection.HeroInfo.SkillPanel
{
    class SkillBox 
        :GameObject
    {
        public Vector2 vScale;
        public SkillBox()
        {
            vScale = new Vector2(DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth * 0.5f, 200);
            vScale.X -= 6;

            this.DrawRect = Game1.WHitePixelRect;
            this.SetDrawOriginToCentre();
            this.SetAllColours(ColourData.PixonaPaleGreen);
        }
        public bool UpdateSkillBox(DesertIslandFishing.Player player, float DeltaTime, Vector2 Offset, bool ControllerSelected)
        {
            UpdateColours(DeltaTime);
            // An X above zero is taken to mean a release tap was recorded.
            if (player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                SEngine.MathStuff.CheckPointCollision(true, vLocation + Offset, 1f, vScale.X, vScale.Y, player.player.touchinput.ReleaseTapArray[0]);
            }
            if (ControllerSelected)
            {
                if (player.inputmap.ConfirmPressed)
                {
                    
                }
            }
            return false;
        }
        public void DrawSkillBox(Vector2 Offset)
        {
            base.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
        }
        public void SetPositionsOnRotate()
        {
            // The height leaves room for the skip button below the panel. In landscape it is 170
            // plus the button height; in portrait it is 130 times the portrait width multiplier
            // plus the button height.
            vScale = new Vector2(DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth * SceneData.GetWIdthForPixonaSkillsColumn(), 170 + SkippBoxButton.GetHeightForButton());
            if (!SEngine.Orientation.IsLandscape)
            {
                vScale.Y = 130 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant  + SkippBoxButton.GetHeightForButton();
            }
        }
    }
}
