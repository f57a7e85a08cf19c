/*
 * Shows a coin count as text at a world location. Spawn sets the text and position and starts an
 * alpha change through the base GameObject. That change is held back for 0.2 seconds. Text is
 * drawn only while alpha is above zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.WorldRenderer.Island.AmaDrone
{
    class CoinsDisp : SEngine.GameObject
    {
        string CN;
        float Delay;

        public CoinsDisp()
        {
            // Starts fully transparent, so nothing draws before Spawn.
            SetAlpha(0f);
        }

        public void Spawn(int Coins, Vector2 Location)
        {
            vLocation = Location;
            CN = "" + Coins;
            Delay = 0.2f;
            SetAlpha(false, 0.5f, 1f, 0f);
        }

        public void UpdateCoinsDisp(float DeltaTime)
        {
           // While the delay runs, colour updates are skipped and alpha stays where Spawn put it;
           // at 60 updates per second this is about 12 frames.
           if (Delay>0f)
           {
               Delay -= DeltaTime;
               return;
           }

           UpdateColours(DeltaTime);
        }

        public void DrawCoinsDisp()
        {
            if (fAlpha>0f)
            {
                TextFunctions.DrawJustifiedText(CN, scale, vLocation, GetColour(), fAlpha, AssetContainer.ArcadeFont, AssetContainer.pointspritebatch);
            }
        }


        /// <summary>
        /// Only the text scale is recomputed, from the current orientation.
        /// </summary>
        public void SetPositionsPnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(2f);
        }
    }
}
