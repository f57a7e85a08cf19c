using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.PalmPilot.Options.LanguageSelect
{
    /// <summary>
    /// Waiting message with dots that count up, one every third of a second.
    /// </summary>
    class WaitIcon : GameObject
    {
        string Text;
        float DotTimer;
        int Dots;

        public WaitIcon() : base()
        {
            Text = SEngine.Localization.Localization.GetText((int)StringID.Waiting).ToUpper();
            SetPositionsOnRotate();
        }

        public void SetNewText(string Txt)
        {
            Text = Txt;
        }

        public void UpdateWaitIcon(float DeltaTime)
        {
            DotTimer += DeltaTime;
            if (DotTimer >= 0.33f)
            {
                DotTimer -= 0.33f;
                Dots = (Dots + 1) % 4;
            }
        }

        public void DrawWaitIcon(Vector2 Offset, SpriteBatch spritebatch)
        {
            // Centred on the text without dots, so the line does not shift as they appear.
            TextFunctions.DrawJustifiedText(Text + new string('.', Dots), scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, spritebatch, true, false, Text + "...");
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleThree);
            vLocation = new Vector2(512f, 350f);
        }
    }
}
