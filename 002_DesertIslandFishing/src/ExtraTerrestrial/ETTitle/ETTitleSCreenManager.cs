/*
 * Title screen: it holds and draws the logo and reports when the player wants to start.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

using DesertIslandFishing.ExtraTerrestrial.ETgame;
using SEngine;


namespace DesertIslandFishing.ExtraTerrestrial.ETTitle
{
    class ETLogoSCreen
    {
    }

    class ETTitleSCreenManager
    {
        ETLogo etlogo;

        public ETTitleSCreenManager()
        {
            etlogo = new ETLogo();
            SetPositionsOnRotate();
        }

        public bool pdateETTitleSCreenManager(float DeltaTime,Player player,Vector2 Offset)
        {
            etlogo.UpdateLogo(DeltaTime);

            // A confirm press or a first tap with X of 0 or more ends the title.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.ConfirmPressed)
            {
                return true;
            }

            return false;
        }
        public void DrawETTitleSCreenManager(Vector2 Offset)
        {
            etlogo.DrawLogo(Offset);
        }
        public void SetPositionsOnRotate()
        {
            etlogo.SetPositonsOnRotate();



        }
    }
}
