using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.MiniGame_Mouse
{
    /// <summary>
    /// One centred line of text on the click game's results screen.
    /// </summary>
    class ResultsLine : GameObject
    {
        string Text;

        public ResultsLine(string _Text) : base()
        {
            Text = _Text;
            SetAllColours(ColourData.CGA_Cyan);
        }

        public void DrawResultsLine(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
        }

        /// <summary>
        /// Places the line at YPos and moves YPos down by one line and a half.
        /// </summary>
        public void SetPositionOnRotate(ref float YPos)
        {
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleThree);
            vLocation = new Vector2(512f, YPos);
            YPos += SpringFontUtil.MeasureString(Text, AssetContainer.springFont).Y * scale * 1.5f;
        }
    }
}
