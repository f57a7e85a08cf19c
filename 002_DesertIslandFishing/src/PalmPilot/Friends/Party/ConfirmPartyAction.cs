/*
 * Builds one message from the removal text and the sum of both removal counts. For example, 2
 * removed from your list and 3 from other lists shows the text followed by 5. The message sits
 * above a blue OK button placed 130 below it.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.GeneralUI;

namespace DesertIslandFishing.PalmPilot.Friends.Party
{
    /// <summary>
    /// Summary shown after friends were removed from the list, closed with OK.
    /// </summary>
    class ConfirmPartyAction : GameObject
    {
        string Message;
        SimpleButton okbutton;

        public ConfirmPartyAction(int DeletedFromYourList, int DeletedFromOtherLists) : base()
        {
            // Only the total is shown; the two counts are not told apart.
            Message = SEngine.Localization.Localization.GetText((int)StringID.RemoveVictory).ToUpper() + " " + (DeletedFromYourList + DeletedFromOtherLists);
            okbutton = new SimpleButton(SEngine.Localization.Localization.GetText((int)StringID.OK).ToUpper());
            okbutton.SetBlue();
            SetPositionsOnRotate();
        }

        /// <summary>
        /// True when OK is pressed.
        /// </summary>
        public bool UpdateConfirmPartyAction(Player player, float DeltaTime, Vector2 Offset)
        {
            return okbutton.UpdateSimpleButton(player, Offset);
        }

        public void DrawConfirmPartyAction(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(Message, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
            okbutton.DrawSimpleButton(Offset);
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleThree);
            vLocation = new Vector2(512f, 330f);
            okbutton.SetPositionsOnRotate(1);
            // This position is set after the button's rotation layout, so the button lands at y
            // 460.
            okbutton.vLocation = new Vector2(512f, 460f);
        }
    }
}
