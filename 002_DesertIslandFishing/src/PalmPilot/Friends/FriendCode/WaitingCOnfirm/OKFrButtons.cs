/*
 * Wraps one blue OK button whose update returns true on a press. The constructor lays it out at
 * once, placing it at x 512, y 520.
 */
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.GeneralUI;

namespace DesertIslandFishing.PalmPilot.Friends.FriendCode.WaitingCOnfirm
{
    /// <summary>
    /// OK button under the add-friend result.
    /// </summary>
    class OKFrButtons
    {
        SimpleButton okbutton;

        public OKFrButtons()
        {
            okbutton = new SimpleButton(SEngine.Localization.Localization.GetText((int)StringID.OK).ToUpper());
            okbutton.SetBlue();
            SetPositionsOnRotate();
        }

        public bool UpdateOKFrButtons(float DeltaTime, Player player, Vector2 Offset)
        {
            return okbutton.UpdateSimpleButton(player, Offset);
        }

        public void DrawOKFrButtons(Vector2 Offset)
        {
            okbutton.DrawSimpleButton(Offset);
        }

        public void SetPositionsOnRotate()
        {
            okbutton.SetPositionsOnRotate(1);
            // The position is set after the button's own layout call, so this location is the one
            // used.
            okbutton.vLocation = new Vector2(512f, 520f);
        }
    }
}
