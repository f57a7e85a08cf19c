using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishMap.FishMapArray.FogOfSea
{
    /// <summary>
    /// Note at the top of the fog below the deepest depth reached: fish deeper to see more, or,
    /// when the line already reaches that depth, upgrade the rod.
    /// </summary>
    class FogIcon : GameObject
    {
        string Text;

        public FogIcon(bool LineIsAtMaximum, int MaxDepthReached, Player player) : base()
        {
            if (LineIsAtMaximum)
                Text = SEngine.Localization.Localization.GetText((int)StringID.Fog_Line).ToUpper();
            else
                Text = SEngine.Localization.Localization.GetText((int)StringID.FogMore).ToUpper();
            SetAllColours(ColourData.FishMap_ColourForLCDBackground);
        }

        public void DrawFogIcon(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(Text, scale, Offset + vLocation, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleThree);
            vLocation = new Vector2(0f, 20f);
        }
    }
}
