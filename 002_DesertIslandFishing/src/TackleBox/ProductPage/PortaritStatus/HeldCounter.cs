/*
 * Draws how many of a product the player holds as drop-shadowed text placed up and to the left of
 * its parent. The constructor caps the starting count at MaxTBLevel for bait and hook and at
 * MaxLevel for everything else. SetPositionOnRotate then replaces the count with the inventory
 * value without applying those caps.
 */
using SEngine;
using Microsoft.Xna.Framework;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.ProductPage.PortaritStatus
{
    class HeldCounter:GameObject
    {
        int Held;

        int Index;
        RowContainer.ProductType type;

        public HeldCounter(int _Index, RowContainer.ProductType _type, int _Held)
        {
            Index = _Index;
            type = _type;
            Held = _Held;
            // For example, a bait held 12 times with a lower MaxTBLevel starts at MaxTBLevel.
            if (_type == RowContainer.ProductType.Bait || _type == RowContainer.ProductType.Hook)
            {
                if (Held > GameFlags.MaxTBLevel)
                {
                    Held = GameFlags.MaxTBLevel;
                }
           }
            else
            {
                 if (Held > GameFlags.MaxLevel)
                {
                    Held = GameFlags.MaxLevel;
                }
            }
        }

        public void CheckCountOnSellFish(int NewCount)
        {
        }

        public void UpdateHeldCounter()
        {

        }

        public void DrawHeldCounter(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(Held.ToString(),scale,vLocation + Offset,GetColour(),fAlpha,AssetContainer.OutlineFont,AssetContainer.pointspritebatch,false, false);
        }

        public void SetPositionOnRotate(float Parentscale,Player player)
        {
            // In landscape the text sits (31,30) times the parent scale above and left of the
            // parent, with Y stretched by the upward ratio. Portrait fixes Y at -70.
            vLocation = new Vector2(31, 30) * - Parentscale;

            if(Orientation.IsLandscape == false)
            {
                vLocation.Y = -70;
            }
            else
            {
                vLocation.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            }

            scale = OrientationMath.GetScaleToMatchRotation(1f);

            if (Orientation.IsLandscape == true)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }



            // The count is re-read on every layout pass, so it reflects the inventory as of the
            // latest rotation.
            Held = player.inventory.GetHeldCountFromTypeAndIndex(type, Index, player, true);
        }
    }
}
