/*
 * Holds two localized how-to-play paragraphs and forwards update, draw and layout calls to both.
 * They are drawn at the fixed points 512, 180 and 512, 520, each shifted by the caller's offset,
 * so the two move together.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Localization;
using DesertIslandFishing.GeneralUI.DeviceInformation;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.CatchOfTheDay.COD_UI.MoreInfo
{
    internal class HowToPlay
    {
        /// <summary>
        /// How to play
        /// </summary>
        private SimpleParagraphManager[] simpleparagraph;
        public HowToPlay()
        {
            // The array has a fixed size of two, and every method indexes 0 and 1 directly, so
            // adding a paragraph means changing each method.
            simpleparagraph = new SimpleParagraphManager[2];
            simpleparagraph[0] = new SimpleParagraphManager(SEngine.Localization.Localization.GetText(1918));
            simpleparagraph[1] = new SimpleParagraphManager(SEngine.Localization.Localization.GetText(1920));
        }
        public void UpdateHowToPlay()
        {
            simpleparagraph[0].UpdateSimpleParagraphManager();
            simpleparagraph[1].UpdateSimpleParagraphManager();
        }
        public void DrawHowToPlay(Vector2 Offset)
        {
            simpleparagraph[0].DrawSimpleParagraphManager(new Vector2(512f, 180f) + Offset);
            simpleparagraph[1].DrawSimpleParagraphManager(new Vector2(512f, 520f) + Offset);
        }
        public void SetPositionsOnRotate()
        {
            simpleparagraph[0].SetPositionsOnRotate();
            simpleparagraph[1].SetPositionsOnRotate();
        }
    }
}
