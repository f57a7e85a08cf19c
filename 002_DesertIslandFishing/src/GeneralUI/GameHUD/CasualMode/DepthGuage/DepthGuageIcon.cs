/*
 * A tappable square built from the white pixel at scale 50 with a centred origin; it reports when
 * the first released tap lands on it.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.PlayerDir;
using Microsoft.Xna.Framework.Input.Touch;
namespace DesertIslandFishing.GeneralUI.GameHUD.CasualMode.DepthGuage
{
    class DepthGuageIcon : GameObject
    {
        public DepthGuageIcon()
        {
            this.DrawRect = Game1.WHitePixelRect;
            base.SetDrawOriginToCentre();
            this.scale = 50;
        }
        public bool UpdateDepthGuageIcon(Player player, float DeltaTime, Vector2 Offset)
        {
            // The hit test is skipped when the first release tap has a negative X.
            if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
            {
                // The hit test uses the location plus the same offset that is used for drawing.
                if (MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale, this.DrawRect.Width, this.DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]) == true)
                {
                    return true;
                }
            }
            return false;
        }
        public void DrawDepthGuageIcon(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
        }
        public void SetPositionsOnRotate()
        {
            // Only Y is set on rotation: 730 in portrait, or 68 Steam-scaled units above the
            // reference screen height in landscape.
            if(Orientation.IsLandscape == false)
            {
                this.vLocation.Y = 730;
            }
            else
            {
                this.vLocation.Y = Sengine.ReferenceScreenRes.Y - (68 * FlagSettings.ScaleFactorForSteam);
            }
        }
    }
}
