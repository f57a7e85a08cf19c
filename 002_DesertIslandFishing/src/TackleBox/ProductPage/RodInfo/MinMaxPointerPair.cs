/*
 * Holds a min and a max label for a range hint and lays them out and draws them together. The max
 * label reads "Current/MaxTotal" or just MaxTotal, depending on the constructor. Drawing is
 * skipped when the minimum is over 1000.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.TackleBox.ProductPage.RodInfo
{
    class MinMaxPointerPair
    {
        MinMaxPointer minpointer;
        MinMaxPointer maxPointer;

        bool SkipDraw;//on varients rods on the Fish Location slide because 10,000,000 isn't a very helpful range hint.

        public MinMaxPointerPair(int MinValue,int Current,int MaxTotal)
        {
            // A minimum of 1000 is still drawn, while 1001 is hidden.
            SkipDraw = MinValue > 1000;

            minpointer = new MinMaxPointer(true,MinValue.ToString());
            // For example, Current 3 and MaxTotal 10 give the max label "3/10".
            maxPointer = new MinMaxPointer(false, Current.ToString() + "/" + MaxTotal.ToString());
        }

        public MinMaxPointerPair(int MinValue, int MaxTotal)
        {
            SkipDraw = MinValue > 1000;

            minpointer = new MinMaxPointer(true, MinValue.ToString());
            maxPointer = new MinMaxPointer(false, MaxTotal.ToString());
        }

        public void UpdateMinMaxPointerPair()
        {

        }

        public void DrawMinMaxPointerPair(Vector2 Offset)
        {
            if (SkipDraw)
            {
                return;
            }

            minpointer.DrawMinMaxPointer(Offset);
            maxPointer.DrawMinMaxPointer(Offset);
        }

        /// <summary>
        /// Both labels are laid out even when drawing is skipped.
        /// </summary>
        public void SetPositionsOnRotate(bool IsForFishLocation)
        {
            minpointer.SetPositionsOnRotate(IsForFishLocation);
            maxPointer.SetPositionsOnRotate(IsForFishLocation);
        }
    }
}
