/*
 * Builds a translucent rectangular tap target at the left or right screen edge, with a small arrow
 * sprite drawn over its centre. UpdateArrowButtonThing fades the panel out while Blocked and back
 * in when unblocked, then returns true when the first tap point lands inside the panel.
 * DrawArrowButtonThing draws the panel stretched to VScale and draws the arrow at twice the
 * panel's alpha. SetPositionsOnRotation recomputes the size and edge position, and the constructor
 * also calls it.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.TackleBox.ItemEntry;


namespace DesertIslandFishing.TackleBox.ItemEntry
{
    class ArrowButtonThing : GameObject
    {
        GameObject CentralArrow;
        Vector2 VScale;
        bool IsPointingLeft;
        public ArrowButtonThing(bool PointingLeft)
        {
            IsPointingLeft = PointingLeft;

            CentralArrow = new GameObject();
            CentralArrow.DrawRect= new Rectangle(65,11,5,10);
            CentralArrow.SetDrawOriginToCentre();
            if (PointingLeft)
            {
                // A half turn flips the arrow so it points left.
                CentralArrow.Rotation = 3.14159f;
            }

            float CA = 0.8f;
            CentralArrow.SetAllColours(CA, CA, CA);
            CA = 0.9f;
            SetAllColours(CA, CA, CA);

            SetAlpha(0.8f);

            SetAlpha(0.7f);

            SetPositionsOnRotation();
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
        }

        public bool UpdateArrowButtonThing(Vector2 Offset, Player player, bool Blocked, float DeltaTime)
        {
            bool Output = false;

            // The checks on fTargetAlpha start each fade once per change of Blocked, rather than
            // restarting it every frame.
            if (Blocked && fTargetAlpha != 0)
            {
                SetAlpha(true, 0.1f, 1, 0);
            }
            else if (!Blocked && fTargetAlpha == 0)
            {
                SetAlpha(true, 0.1f, 0, 0.5f);
            }

            UpdateColours(DeltaTime);

            // An X of 0 or less in the first tap slot is treated as no tap.
            if(!Blocked &&player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, 1, VScale.X, VScale.Y, player.player.touchinput.MultiTouchTapArray[0]))
                {
                    Output = true;
                }
            }

            return Output;
        }

        public void DrawArrowButtonThing(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale);
            // The arrow's alpha is double the panel's, so a panel at 0.4 gives the arrow 0.8.
            CentralArrow.fAlpha = fAlpha * 2;
            CentralArrow.Draw(AssetContainer.pointspritebatch,AssetContainer.Device, Offset+vLocation);
        }

        public void SetPositionsOnRotation()
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);

            VScale = new Vector2(40, 100);

            if (IsPointingLeft)
            {
                vLocation.X = GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace + VScale.X * 0.5f;
            }
            else
            {
                // Mirrors the left position across a 1024-wide screen. With LeftSpace 0, the left
                // button centres at X 20 and the right one at 1004.
                vLocation.X = 1024-(GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace+VScale.X*0.5f);
            }

            CentralArrow.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);

            if (!Orientation.IsLandscape)
            {
                // In portrait the panel width is rescaled from 70 instead of using the fixed 40.
                VScale.X = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(70, false);
            }

        }
    }
}
