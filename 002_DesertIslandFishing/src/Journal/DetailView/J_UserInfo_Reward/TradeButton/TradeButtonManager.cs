/*
 * A 240 by 50 trade frame with centred button text, placed using the RunningHeight passed in. When
 * the set can be afforded, the text is orange and its alpha pulses. Otherwise it reads "INCOMPLETE
 * SET" in the default colour and does not pulse. The constructor moves RunningHeight down past the
 * button.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Journal.DetailView.J_UserInfo_Reward.TradeButton
{
    class TradeButtonManager
    {
        GameObject ButtonText;
        string TextToDraw;
        bool PlayerCanAfford;

        GeneralUI.TradeFrame tradeframe;
        Vector2 ExtraPosition;

        public TradeButtonManager(ref float RunningHeight, bool CanAfford=true)
        {
            PlayerCanAfford = CanAfford;
            ButtonText = new GameObject();
            ButtonText.scale = AssetContainer.TextScaleThree;
            TextToDraw = "TRADE FOR REWARD!";
            if (PlayerCanAfford)
            {
                ButtonText.SetAllColours(ColourData.TradeScreenOrange);
            }
            else
            {
                TextToDraw = "INCOMPLETE SET";
            }

            float BoxWidth = 240;
            float BoxHeight = 50;

            tradeframe = new GeneralUI.TradeFrame(new Vector2(BoxWidth,BoxHeight));

            ExtraPosition.Y = RunningHeight;
            // The frame is drawn centred, so half its size is added. Example: from RunningHeight
            // 100 the centre is at (135, 125).
            ExtraPosition.Y += (BoxHeight * 0.5f);
            ExtraPosition.X += (BoxWidth*0.5f) + 15;


            // The next item starts 65 below: the box height plus a 15 gap.
            RunningHeight += (BoxHeight) + 15;
        }

        public bool UpdateTradeButtonManager(float DeltaTime)
        {
            if (PlayerCanAfford)
            {
                ButtonText.AlphaCycle(0.3f, 1f, 0.7f);
            }

            ButtonText.UpdateColours(DeltaTime);
            // The button never reports a press here.
            return false;
        }
        public void DrawTradeButtonManager(Vector2 Offset)
        {
            tradeframe.DrawTradeFrame(Offset + ExtraPosition);
            TextFunctions.DrawJustifiedText(TextToDraw, ButtonText.scale, ExtraPosition + ButtonText.vLocation + Offset, ButtonText.GetColour(), ButtonText.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch, false, false);

        }
    }
}
