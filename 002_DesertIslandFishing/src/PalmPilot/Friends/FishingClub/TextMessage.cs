/*
 * Draws the fixed black text "COMING SOON" as a placeholder. UpdateTextMessage does nothing, and
 * SetPositionsOnRotate has to run before drawing because it sets the scale and the position that
 * drawing reads.
 */
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;
using BrasaVel;
using Spring.Comms;
using DesertIslandFishing;
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.PalmPilot.Friends.FishingClub

{
    class TextMessage : GameObject
    {
        public TextMessage()
       {
           SetAllColours(0, 0, 0);
       }

       

        public void UpdateTextMessage()
        { 
        }

        public void DrawTextMessage(Microsoft.Xna.Framework.Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText("COMING SOON", scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);
        }

     
        public void SetPositionsOnRotate()
        {
            // The text scale comes from the rotation helper with a size of 6. Position (512, 300)
            // is then shifted by the draw offset.
            scale = OrientationMath.GetScaleToMatchRotation(6);
            vLocation = new Microsoft.Xna.Framework.Vector2(512, 300);
        }
    }



}
