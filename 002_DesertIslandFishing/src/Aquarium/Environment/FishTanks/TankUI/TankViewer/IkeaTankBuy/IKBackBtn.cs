/*
 * Back arrow for the tank shop. It reports a press from either a tap on the arrow or the device
 * back input, but only once it is fully faded in.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using System;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy
{
    class IKBackBtn: GameObject
    {

        public IKBackBtn()
        {
            DrawRect = new Rectangle(321, 147, 8, 12);
            SetDrawOriginToCentre();
            SetAllColours(TankSummary.TextCly);
        }

        public bool UpdateIKBackBtn(Player player, float _Alpha)
        {
            if(_Alpha >= 1)
            {
                // A first tap whose X is not above 0 is treated as no tap.
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]))
                    {
                        return true;
                    }
                }

                if (player.inputmap.BackTapped)
                {
                    // Clearing the flag consumes the back press so that it is not acted on again.
                    player.inputmap.BackTapped = false;
                    return true;
                }

            }

            return false;
        }

        public void DrawIKBackBtn(float _Alpha)
        {
            fAlpha = _Alpha;
            Draw(AssetContainer.pointspritebatch, AssetContainer.BaitSheet);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3, false);
            vLocation = new Vector2(50f, 40f);
        }

    }
}
