/*
 * Draws the click game's text for the current game state. The start screen shows three centred
 * lines, play shows a single left or right prompt, and game over shows an enlarged pink heading.
 * All strings are localized and upper-cased once in the constructor. Positions, scale and line gap
 * come from SetPositionsOnRotate, which the constructor does not call.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.MiniGame_Mouse
{
    /// <summary>
    /// Instructions of the click game: the rules on the start screen, which button to click next
    /// while playing, and the game over heading.
    /// </summary>
    class ClickMessage : GameObject
    {
        string LeftText;
        string RightText;
        string Rules1;
        string Rules2;
        string ToStart;
        string GameOver;

        Vector2 LeftLocation;
        Vector2 RightLocation;
        Vector2 RulesLocation;
        float LineGap;

        public ClickMessage() : base()
        {
            LeftText = SEngine.Localization.Localization.GetText((int)StringID.ClickLeft).ToUpper();
            RightText = SEngine.Localization.Localization.GetText((int)StringID.ClickRight).ToUpper();
            Rules1 = SEngine.Localization.Localization.GetText((int)StringID.ClickRules).ToUpper();
            Rules2 = SEngine.Localization.Localization.GetText((int)StringID.ClickRules2).ToUpper();
            ToStart = SEngine.Localization.Localization.GetText((int)StringID.ToStart).ToUpper();
            GameOver = SEngine.Localization.Localization.GetText((int)StringID.Clk_GameOver).ToUpper();
            // The cyan colour is used for the rules and prompts. The start line is always drawn in
            // white, and the game over heading in pink.
            SetAllColours(ColourData.CGA_Cyan);
        }

        /// <summary>
        /// While Blocked the play message is hidden, so a wrong click shows no prompt.
        /// </summary>
        public void DrawClickMessage(bool WaitingForLeft, Vector2 Offset, bool Blocked, MouseGameState state)
        {
            // Any state other than these three draws nothing.
            if (state == MouseGameState.StartScreen)
            {
                TextFunctions.DrawJustifiedText(Rules1, scale, RulesLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
                TextFunctions.DrawJustifiedText(Rules2, scale, RulesLocation + Offset + new Vector2(0f, LineGap), GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
                // The third line sits two gaps below the first.
                TextFunctions.DrawJustifiedText(ToStart, scale, RulesLocation + Offset + new Vector2(0f, LineGap * 2f), Color.White, fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
            }
            else if (state == MouseGameState.Playing)
            {
                if (Blocked)
                    return;
                if (WaitingForLeft)
                    TextFunctions.DrawJustifiedText(LeftText, scale, LeftLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
                else
                    TextFunctions.DrawJustifiedText(RightText, scale, RightLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
            }
            else if (state == MouseGameState.IsGameOver)
            {
                // Game over is drawn at a fixed point, at 1.5 times the text scale, and ignores
                // the locations set on rotate.
                TextFunctions.DrawJustifiedText(GameOver, scale * 1.5f, new Vector2(512f, 150f) + Offset, new Color(ColourData.CGA_Pink), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
            }
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleThree);
            // One gap is 1.5 times the height of a capital A at the current scale. For example, a
            // 20-pixel-high glyph at scale 1 gives a gap of 30.
            LineGap = SpringFontUtil.MeasureString("A", AssetContainer.springFont).Y * scale * 1.5f;
            // The prompts sit on the side of the screen a touch must land on.
            LeftLocation = new Vector2(256f, 450f);
            RightLocation = new Vector2(768f, 450f);
            RulesLocation = new Vector2(512f, 430f);
            // Portrait moves the prompts and the rules down by 30 each.
            if (!Orientation.IsLandscape)
            {
                LeftLocation.Y = 480f;
                RightLocation.Y = 480f;
                RulesLocation.Y = 460f;
            }
        }
    }
}
