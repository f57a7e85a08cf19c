/*
 * Draws a product's title in black with a drop shadow. SetLocked swaps to the locked title and
 * SetUnLocked swaps back, and the change shows on the next draw. SetPositionsOnRotate picks a
 * larger text scale for portrait than for landscape, then passes it through RecalculateTextScale.
 */
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.TackleBox.ProductPage
{
    class ProductHeading : GameObject
    {
        string TextToDraw;
        bool Locked;
        string MasterText;
        string MasterLockedText;
        public ProductHeading(string Name, string LockedName)
        {
            MasterText = Name;
            SetAllColours(0, 0, 0);
            TextToDraw = MasterText;
            MasterLockedText = LockedName;
        }

        public void UpdateProductHeading()
        {
            
        }

        public void SetLocked()
        {
            Locked = true;
            TextToDraw = MasterLockedText;
        }

        public void SetUnLocked()
        {
            Locked = false;
            TextToDraw = MasterText;
        }

        public void DrawProductHeading(Vector2 Offset)
        {
                TextFunctions.DrawTextWithDropShadow(TextToDraw, scale, 
                vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }

        public void SetPositionsOnRotate()
        {
            // Portrait uses 1.5 times TextScaleFour; landscape replaces it with TextScaleThree.
            scale = AssetContainer.TextScaleFour*1.5f;
            if (Orientation.IsLandscape)
            {
                scale = AssetContainer.TextScaleThree;
            }

            scale = AssetContainer.RecalculateTextScale(scale)  ;
        }
    }
}
