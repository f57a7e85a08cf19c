/*
 * Keeps a "placed/slots" text for customization and tints it by whether any slot is left.
 * UpdateItemSlotCounter rebuilds the text only when one of the two numbers changes, and
 * SetPositionsOnRotate sets the scale that DrawSlotCounter uses.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.Customization.CustUI
{
    /// <summary>
    /// "placed / slots" counter beside the Place button; red once every slot is used.
    /// </summary>
    class SlotCounter : GameObject
    {
        string Text;
        /// <summary>
        /// The -1 starting values make the first update with any non-negative counts build the
        /// text.
        /// </summary>
        int LastCount = -1;
        int LastMax = -1;

        public SlotCounter() : base()
        {
            Text = "";
        }

        public void UpdateItemSlotCounter(int ItemCount, int MaxSlots)
        {
            if (ItemCount == LastCount && MaxSlots == LastMax)
                return;
            LastCount = ItemCount;
            LastMax = MaxSlots;
            Text = ItemCount + "/" + MaxSlots;
            // Equal counts also turn red: 5/5 is red, and so is 6/5.
            if (ItemCount >= MaxSlots)
                SetAllColours(1f, 0.3f, 0.3f);
            else
                SetAllColours(1f, 1f, 1f);
        }

        public void DrawSlotCounter(Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(Text, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleTwo);
            // In landscape the rotated scale is multiplied by the Steam scale factor and then
            // doubled.
            if (Orientation.IsLandscape)
                scale *= FlagSettings.ScaleFactorForSteam * 2f;
        }
    }
}
