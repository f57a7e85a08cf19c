/*
 * Runs one in-game tutorial prompt chosen at construction and forwards update, draw and rotation
 * calls to it. CheckAfterCatch is a separate static counter that decides when to remind the player
 * about trading in a full set.
 */
using Microsoft.Xna.Framework;
using SEngine.Localization;
using SEngine;

namespace DesertIslandFishing.Tutorials.IngameTutorial
{
    class InGameTutorialManager
    {
        static int TradeInreminder;
        Individual.TapWhenHookAlligns tapWhenHookAlligns;
        TradeInSet tradeinset;
        public InGameTutorial ThisTutorial;
        public InGameTutorialManager(InGameTutorial tutoial)
        {
            ThisTutorial = tutoial;
            // Only the object for the chosen tutorial is created and the other stays null, so
            // every later switch keys on ThisTutorial.
            switch (ThisTutorial)
            {
                case InGameTutorial.TapWhenHookAlligns:
                    tapWhenHookAlligns = new Individual.TapWhenHookAlligns();
                    break;
                case InGameTutorial.DontForgetToTradeInASet:
                    tradeinset = new TradeInSet();
                    break;
            }
            SetPostionsOnRotate();
        }

        public bool UpdateInGameTutorialManager(Player player, float DeltaTime)
        {
            // Repositions when the screen rotates, before the tutorial updates.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPostionsOnRotate();
            }
            // Returns true once the tutorial is finished; an unhandled value never finishes.
            switch (ThisTutorial)
            {
                case InGameTutorial.TapWhenHookAlligns:
                    return tapWhenHookAlligns.UpdateTapWhenHookAlligns(player, DeltaTime);
                case InGameTutorial.DontForgetToTradeInASet:
                    return tradeinset.UpdateTapWhenHookAlligns(player, DeltaTime);
                default:
                    return false;
            }
        }
        public static bool CheckAfterCatch(Player player)
        {
            // Counts consecutive calls while a full set is held and resets on any call without
            // one. Calls one to three return false; the fourth returns true and restarts the count
            // at 0.
            if (RadarGuide.Radar_BestFish.HoldingFullSet)
            {
                TradeInreminder++;
                if (TradeInreminder > 3)
                {
                    TradeInreminder = 0;
                    return true;
                }
            }
            else
            {
                TradeInreminder = 0;
            }
            return false;
        }
        public void DrawInGameTutorialManager()
        {
            switch (ThisTutorial)
            {
                case InGameTutorial.TapWhenHookAlligns:
                    tapWhenHookAlligns.DrawTapWhenHookAlligns();
                    break;
                case InGameTutorial.DontForgetToTradeInASet:
                    tradeinset.DrawTapWhenHookAlligns();
                    break;
            }
        }

        public void SetPostionsOnRotate()
        {
            switch (ThisTutorial)
            {
                case InGameTutorial.TapWhenHookAlligns:
                    tapWhenHookAlligns.SetPositionsOnRotate();
                    break;
                case InGameTutorial.DontForgetToTradeInASet:
                    tradeinset.SetPositionsOnRotate();
                    break;
            }
        }
    }

}
