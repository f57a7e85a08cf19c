/*
 * Shows a set icon and an upper-case localized label when the caught fish is one the player holds
 * none of and still needs for a trade. Only in that case are the icon and lerper created, so
 * update, draw and layout all check Active first. The block slides in vertically as the lerper
 * value moves from -1 to 0.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Text;
using Localization = SEngine.Localization;
namespace DesertIslandFishing.FishingGameMode.GameController.CatchResults.WantedForTrade
{
    class ForCurrentTrade:GameObject
    {
        public bool Active;
        int TotalTradesInThisSet;
        int TradesHeld;
        Vector2 Pos;
        Journal.Entries.SetEntry.MinisetIcon miniseticon;
        LerpHandler_Float lerper;
        string TextToDraw;
        public ForCurrentTrade(Player player, Fish fish)
        {
            Active = false;
            if (player.collection.HowManyOfTheseFIshAreHeld(fish,true) == 0 && player.trades.NeedsThisFish(fish, player, out TotalTradesInThisSet, out TradesHeld, out FishSetCategory seteenum, out Post_Data.Hero_Or_FriendName name))
            {
                miniseticon = new Journal.Entries.SetEntry.MinisetIcon(FishCategories.GetMasterCategoryFromFishCategory(seteenum), true);
                Active = true;
            }
            if (Active)
            {
                TextToDraw = Localization.Localization.GetText(1864).ToUpper();
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, -1, 0, 3);
            }
        }
        public void UpdateForCurrentTrade(float DeltaTime)
        {
            if (Active)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }
        }
        public void DrawForCurrentTrade(Vector2 OffsetEx)
        {
            if (Active)
            {
                // At a lerper value of -1 the block is drawn 509 units higher than its rest
                // position. At 0 it sits at Pos plus the caller's offset.
                Vector2 Offset = new Vector2(0, lerper.Value * 509)+OffsetEx;
                miniseticon.DrawMinisetIcon(Pos + Offset);
                SEngine.TextFunctions.DrawJustifiedText(TextToDraw, scale, vLocation + Offset + Pos, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch);
            }
        }
        public void SetPositionsOnRotate()
        {
            if (Active)
            {
                scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3);
                Pos = new Vector2(512, 100);
                miniseticon.SetPositionsOnRotate();
                // The label sits above the icon, 50 units in portrait and 70 in landscape, both
                // measured from Pos.
                vLocation.Y = -50;
                if (Orientation.IsLandscape)
                {
                    vLocation.Y = -70;
                }
                // The set icon is rescaled here after its own SetPositionsOnRotate, so this 1.5
                // base scale is the one it ends up drawn with.
                miniseticon.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(1.5f);
            }


        }
    }
}
