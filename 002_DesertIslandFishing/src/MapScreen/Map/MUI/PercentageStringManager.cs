/*
 * Holds a label, either a whole number followed by a percent sign or free text given directly,
 * draws it with the shared font and sprite batch, and tints it by which percentage band the number
 * falls in.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.MapScreen.Map.MUI
{
    internal class PercentageStringManager : GameObject
    {
        private int Perc;
        private string Txt;

        public PercentageStringManager(int _Perc)
        {
            Perc    =   _Perc;
            Txt     =   Perc + "%";
        }

        /// <summary>
        /// Perc stays 0 here, so the colour banding picks the darkest tint.
        /// </summary>
        public PercentageStringManager(string Text)
        {
            Txt     =   Text;
        }

        public void DrawPercentageStringManager(Vector2 Offset, float SMult)
        {
            // Size is the object's scale times SMult, and position is its location shifted by
            // Offset.
            TextFunctions.DrawJustifiedText(Txt, scale * SMult, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont,
                                            AssetContainer.pointspritebatch, false, false);
        }

        public void SetPositionsOnRotate()
        {
            // Bands start at 100, 75, 50 and 25, so 80 passes the >74 test and gets (0.5, 0.0,
            // 1.0).
            if      (Perc>99) SetAllColours(0.2f,0.8f,0.2f);
            else if (Perc>74) SetAllColours(0.5f,0.0f,1.0f);
            else if (Perc>49) SetAllColours(1.0f,0.5f,0.0f);
            else if (Perc>24) SetAllColours(0.8f,0.1f,0.1f);
            else SetAllColours(0.1f,0.1f,0.1f);
        }
    }
}
