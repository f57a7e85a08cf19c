/*
 * Builds the trade summary for one fish set: a full-width frame, a message chosen by whether the
 * set is complete and who the trade is for, and an exchange button. The constructor finds the
 * matching trade and picks the text. It then runs CheckCanStillTradeSet, which scrubs one set and
 * switches to the not-ready state if the set is no longer complete. SetPositionsOnRotate must run
 * before drawing, and again after any rebuild. It lays out the text, frame and button in that
 * order, threading the caller's vertical position through them.
 */
using SEngine;

using DesertIslandFishing.Journal.DetailView.J_SetDescriptionAndReward;

namespace DesertIslandFishing.Journal.DetailView.TradeSummary
{
    class TradeSummaryManager
    {
        DescriptionFrame frame;
        Microsoft.Xna.Framework.Vector2 CentrePos = new Microsoft.Xna.Framework.Vector2();
        ExchangeButton exchangeButton;
        SetDescription dexcriptiontext;

        int TheIndexForThisTradeFromThePlayerArray;
        FishSetCategory ThisSubSetGroup;
        Post_Data.Hero_Or_FriendName SpecialHeroForTrade;

        bool TradeIsReady;
        public TradeSummaryManager(ref float VerticalPos, FishSetCategory _ThisSubSetGroup, Player player)
        {
            ThisSubSetGroup = _ThisSubSetGroup;

            // Keeps the last matching index. With no match the index stays 0, and an empty trade
            // list fails at the indexer below.
            for (int i = 0; i < player.trades.CurrentTrades.Count; i++)
            {
                if (player.trades.CurrentTrades[i].FishCategory == ThisSubSetGroup)
                {
                    TheIndexForThisTradeFromThePlayerArray = i;
                }
            }
            SpecialHeroForTrade = player.trades.CurrentTrades[TheIndexForThisTradeFromThePlayerArray].GetHeroForTrade();

            string TheText = " ";
            TradeIsReady = false;

            if (player.collection.collectioncetegories.SetInfo[(int)ThisSubSetGroup].GetIsComplete())
            {
                TradeIsReady = true;
                // Named friends get a message containing their name. None and the player share the
                // generic ready text.
                if (SpecialHeroForTrade != Post_Data.Hero_Or_FriendName.None && SpecialHeroForTrade != Post_Data.Hero_Or_FriendName.Player)
                {
                    TheText = SEngine.Localization.Localization.GetText(1441);
                    TheText += ": ";
                    TheText += string.Format(SEngine.Localization.Localization.GetText(1327), Post_Data.FakeFriends.GetName(SpecialHeroForTrade));
                    TheText += SEngine.Localization.Localization.GetText(1328);
                }
                else
                {
                    TheText = SEngine.Localization.Localization.GetText(1329);
                }
            }
            else
            {
                TheText = SEngine.Localization.Localization.GetText(895);
            }

            // Full-width frame; its size is set in SetPositionsOnRotate.
            frame = new DescriptionFrame(200, ref VerticalPos, true);
            dexcriptiontext = new SetDescription(TheText, SpecialHeroForTrade);

            // The button colour comes from the completion found above. The recheck that follows
            // may replace the button.
            exchangeButton = new ExchangeButton(TradeIsReady);

            //do recheck
            TradeIsReady = true;
            // Still ready unless the set stopped being complete after scrubbing.
            TradeIsReady = !CheckCanStillTradeSet(player);
        }
        /// <summary>
        /// Acts only while ready. It scrubs one set, and if the set is then incomplete it swaps in
        /// the not-complete text and a grey button and returns true. The new objects have no layout
        /// until SetPositionsOnRotate runs again.
        /// </summary>
        public bool CheckCanStillTradeSet(Player player)
        {

            if (TradeIsReady)
            {
                player.collection.collectioncetegories.SetInfo[(int) ThisSubSetGroup].ScrubOneSet(player);
                if (!player.collection.collectioncetegories.SetInfo[(int)ThisSubSetGroup].GetIsComplete())
                {
                    string TheText = SEngine.Localization.Localization.GetText(895);
                    TradeIsReady = false;
                    dexcriptiontext = new SetDescription(TheText, SpecialHeroForTrade);
                    exchangeButton = new ExchangeButton(TradeIsReady);
                    return true;
                }
            }
            return false;
        }
            public bool UpdateTradeSummaryManager(Microsoft.Xna.Framework.Vector2 Offset,Player player,float DeltaTime)
        {
            bool result = exchangeButton.UpdateExchangeButton(Offset, player,DeltaTime);
            // A press while not ready flashes the button red, but true is still returned, so
            // callers must check readiness themselves.
            if (result == true && !TradeIsReady)
            {
                exchangeButton.FlashRed();
            }
            return result;
        }
        public void DrawTradeSummaryManager(Microsoft.Xna.Framework.Vector2 Offset)
        {
            // Recomputed on every draw, replacing the X set in SetPositionsOnRotate.
            CentrePos.X = Sengine.ReferenceScreenRes.X * 0.5f - DesertIslandFishing.GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace;

            frame.DrawDescriptionFrame(Offset + CentrePos);
            // The text uses only CentrePos.Y, not CentrePos.X.
            dexcriptiontext.DrawSetDescription(Offset + new Microsoft.Xna.Framework.Vector2(0, CentrePos.Y));
            exchangeButton.DrawExchangeButton(Offset);
            
        }
        public void SetPositionsOnRotate(ref float VerticalPos)
        {
            float YPosToDropDownTO = 68f;
            float YPosToDropDownTO2 = 40f;
            float textextraspace = 15f;
            float HalfHeight = 0;

            if (Orientation.IsLandscape)
            {
                YPosToDropDownTO2 *= FlagSettings.ScaleFactorForSteam;
                textextraspace *= FlagSettings.ScaleFactorForSteam;
            }
            else
            {
                YPosToDropDownTO = 55f;
            }


            float ParaHeight = dexcriptiontext.SetPositionsOnRotate(true);

            // Any hero other than None, the player included, shows a portrait. The text height is
            // therefore raised to at least 40 (scaled in landscape) to fit it.
            if (SpecialHeroForTrade != Post_Data.Hero_Or_FriendName.None)
            {
                if (ParaHeight < YPosToDropDownTO2)
                {
                    ParaHeight = YPosToDropDownTO2;
                }
            }
            // The summary never starts above 68 in landscape or 55 in portrait.
            if (VerticalPos < YPosToDropDownTO)
            {
                VerticalPos = YPosToDropDownTO;
            }
            CentrePos.Y = VerticalPos;

            CentrePos.X = Sengine.ReferenceScreenRes.X - GeneralUI.DeviceStuff.MobileDeviceFrame.WindowWidth * 0.5f;

            // The frame pushes VerticalPos past its grey box and returns half its height.
            frame.SetPositionsOnRotate(ParaHeight, ref VerticalPos, ref HalfHeight);

            CentrePos.Y += textextraspace;
            VerticalPos = VerticalPos + textextraspace;

            // Example: start 68, grey box 100, spacing 15. The frame is drawn from 83 to 183,
            // VerticalPos is 183 and HalfHeight is 50, so the button is centred at 133.
            exchangeButton.SetPositionsOnRotate(VerticalPos, HalfHeight);
 
        }
    }
}
