/*
 * Draws the game-complete title and a body text block below it. Both strings come from
 * localization when the object is built. Position and scale are fixed in SetPositionOnRotate,
 * which has to run before the first draw.
 */
using System;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.LevelUp.AtMaxLevel
{
    class GameCompleteTextHandler : SEngine.GameObject
    {
        string TextToWrite;

        Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy.BuyDes body;
        Vector2 BodyOffset;
        public GameCompleteTextHandler()
        {
            // The title is upper-cased once, here, instead of on every draw.
            TextToWrite = SEngine.Localization.Localization.GetText(2124).ToUpper();

            body = new Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy.BuyDes(SEngine.Localization.Localization.GetText(2125),false);
            
            // All colour channels are set to 0, so the title is drawn in black.
            SetAllColours(0f, 0f,0f);
        }

        public void UpdateGameCompleteTextHandler()
        {

        }

        public void DrawGameCompleteTextHandler(Vector2 Offset)
        {
            SEngine.TextFunctions.DrawJustifiedText(TextToWrite, scale, vLocation + Offset, GetColour(),
                fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

            // The body is drawn at Offset + BodyOffset, so it does not depend on vLocation. It
            // sits 50 below the incoming offset, not 50 below the title.
            body.DrawBuyDes(BodyOffset + Offset, 1f);
        }

        public void SetPositionOnRotate()
        {
            vLocation = new Vector2(512f, 130f);
            BodyOffset = new Vector2(0f, 50f);
            body.SetPositionsOnRotate();
            // The scale of 5 is adjusted for the current orientation.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(5f, false);
        }
    }

}
