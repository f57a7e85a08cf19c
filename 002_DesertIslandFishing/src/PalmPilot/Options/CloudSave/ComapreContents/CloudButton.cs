/*
 * Wraps a blue SimpleButton whose uppercased label is localized text 2062 for the cloud player and
 * text 1456 otherwise. The update reports the SimpleButton's tap result at the caller's offset
 * plus the button's own location. Because SetPositionsOnRotate resets that location to zero, the
 * caller's offset alone decides where the button sits.
 */
using System;
using Microsoft.Xna.Framework;
using DesertIslandFishing.GeneralUI;
using SEngine.Localization;

namespace DesertIslandFishing.PalmPilot.Options.CloudSave.ComapreContents
{
    class CloudButton
    {
        SimpleButton simplebutton;

        public CloudButton(bool IsCloudPlayer)
        {
            string Text = Localization.GetText(1456).ToUpper();

            if (IsCloudPlayer)
            {
                 Text = Localization.GetText(2062).ToUpper();
            }

            this.simplebutton = new SimpleButton(Text);
            simplebutton.SetBlue();
        }

        public bool UpdateCloudButton(Vector2 Offset, Player player)
        {
            return simplebutton.UpdateSimpleButton(player, Offset + simplebutton.vLocation,true);
        }

        public void DrawCloudButton(Vector2 Offset)
        {
            simplebutton.DrawSimpleButton(Offset);
        }

        public void SetPositionsOnRotate()
        {
            simplebutton.SetPositionsOnRotate(1f);
           
            // This assignment runs after SimpleButton.SetPositionsOnRotate, so it replaces any
            // location that call set.
            simplebutton.vLocation = new Vector2(0, 0);
        }
    }
}
