/*
 * Draws the tap-to-fish menu prompt. The text colour-cycles and pops while a vertical lerp slides
 * it into place or away.
 */
using SEngine;
using SEngine.Lerp;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Menu
{
    class TapToStart : GameObject
    {
        string Text;

        PopLerper poplerper;
        public LerpHandler_Float lerper;
        Vector2 TextOffset;
        public TapToStart()
        {
            Text = GameText.MenuText.Menu_TapToStart;
            scale = AssetContainer.TextScaleTwo;
            // Centred horizontally on the reference resolution at y 850, with the lerp offset
            // added on top.
            vLocation = new Vector2(SEngine.Sengine.ReferenceScreenRes.X * 0.5f, 850);
            SetAllColours(1f, 1f, 0.8f);

            poplerper = new PopLerper(200f, -20f, 1f, 0.4f, 0.2f);

            lerper = new LerpHandler_Float();
            // The offset starts at 300 and falls to 0, so the text rises into position. LerpOff
            // sends it back down to 300.
            lerper.SetLerp(true, 300, 0f, 3);
        }

        public void UpdateTapToStart(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            ColourCycle(0.3f, 1f, 1f, 0.8f, 1, 1, 1);
            poplerper.OnUpdate(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);
            TextOffset = new Vector2(0, lerper.Value);
        }

        public void LerpOff()
        {
            lerper.SetLerp(true, 0, 300f, 3);
        }

        public void DrawTapToStart(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + Offset + TextOffset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
        }
    }
}
