/*
 * Text label next to the TV icon. It reads "x2" in white at full opacity while player.tp.IsTPGo
 * reports true for the game's time manager, and a dim red "x1" at half opacity otherwise. The
 * check runs every update, but TurnOn and TurnOff are called only when the result differs from
 * ISON.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Rendering = SEngine.Rendering;

namespace DesertIslandFishing.GeneralUI.GameHUD.TinyTV
{
    class TinyTVMultiplier : GameObject
    {
        /// <summary>
        /// Mirrors the last IsTPGo result, so the text and colours are reset only on a change.
        /// </summary>
        bool ISON;

        string MText;

        public TinyTVMultiplier(Player player)
        {
            ISON = player.tp.IsTPGo(Game1.timemanager);
            if (ISON)
            {
                TurnOn();
            }
            else
            {
                TurnOff();
            }
        }

        public void UpdateTinyTVMultiplier(Player player)
        {
            if (player.tp.IsTPGo(Game1.timemanager))
            {
                if (!ISON)
                {
                    TurnOn();
                }
            }
            else
            {
                if (ISON)
                {
                    TurnOff();
                }
            }
        }

        void TurnOn()
        {
            ISON = true;
            MText = "x2";
            SetAllColours(1, 1, 1);
            SetAlpha(1);
        }

        void TurnOff()
        {
            ISON = false;
            MText = "x1";
            SetAllColours(0.5f, 0.1f, 0.1f);
            SetAlpha(0.5f);
        }

        public void DrawTinyTVMultiplier(Vector2 Offset, bool IsMouseOver)
        {
            float mousescale = 1;
            if(IsMouseOver)
            {
                // Hover enlarges the text by 10 percent.
                mousescale = 1.1f;
            }
            TextFunctions.DrawTextWithDropShadow(MText, scale*mousescale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.ArcadeFont, AssetContainer.pointspritebatch, false, false);
        }

        /// <summary>
        /// Only the scale is set here; the position is vLocation plus the Offset passed in when
        /// drawing.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            scale = Rendering.OrientationMath.GetScaleToMatchRotation(1.0f);
        }
    }
}
