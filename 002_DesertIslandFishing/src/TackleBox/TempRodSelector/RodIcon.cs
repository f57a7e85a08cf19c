/*
 * Shows the selected rod's icon from the rod sheet, growing in with a pop animation, and reports
 * taps on it. Taps count only after the animation passes 0.9. The constructor's position is
 * replaced by SetPositionsOnRotate, which also sets the scale, so that method has to run before
 * the icon is drawn.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Buttons;
using SEngine.Lerp;

using SEngine.Rendering;
using DesertIslandFishing.Rods;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.TackleBox.TempRodSelector
{
    class RodIcon : GameObject
    {
        PopLerper poplerper;

        public RodIcon(int RodIndex)
        {
            vLocation = new Vector2(256, 300);
            DrawRect = RodData.rod_entries[RodIndex].IconRect;

            base.SetDrawOriginToCentre();
            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0f, null);
        }

        public bool UpdateRodIcon(Player player, Vector2 Offset,float DeltaTime)
        {
            poplerper.OnUpdate(DeltaTime);
            // A positive X in the first tap slot is taken as a tap this frame.
            if (poplerper.CurrentValue > 0.9f && player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
                // Hit test uses the centred draw origin, the icon's full scale and its source
                // rectangle size.
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height,
                        player.player.touchinput.MultiTouchTapArray[0]))
                {
                    return true;
                }
            }
            return false;

        }

        public void DrawRodIcon(Vector2 Offset)
        {
            base.Draw(AssetContainer.pointspritebatch, AssetContainer.RodSheet_StartigRod, vLocation + Offset,scale * poplerper.CurrentValue, Rotation, true);
        }

        public void SetPositionsOnRotate()
        {
            // Landscape centres the icon at (512, 500) and portrait moves it down to (512, 600).
            vLocation = new Vector2(512, 500);
            scale = OrientationMath.GetScaleToMatchRotation(6, false);
            if (!Orientation.IsLandscape)
            {
                vLocation = new Vector2(512, 600);
            }
        }
    }
}
