/*
 * Builds and runs the panel that describes the selected island: a frame, an info column, optional
 * stats and location buttons, with the contents sliding into place. ActivateBreakOut rebuilds
 * these parts for a new island, marks the matching map piece as selected, and lays everything out.
 * It must run before update, draw or SetPositionsOnRotate, because these use infocolumn and
 * locbutton without null checks. The measured height of the stats block is passed to the buttons
 * for both layout and update, so any path that rebuilds the stats also passes the new height on.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.MapScreen.Map.Break;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.HeroSelection.HeroInfo;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.GeneralUI;
using SEngine.Localization;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.MapScreen.Map
{
    class SelectedIslandBreakOut
    {
        ActiveIslandCOllection MessageIcon;
        InfoColumn infocolumn;
        /// <summary>
        /// The negation of the island's stored IsLocked flag; MessageIcon only exists when this is
        /// true, which is why SetPositionsOnRotate checks it.
        /// </summary>
        bool IsUnlocked;

        /// <summary>
        /// Vertical offset of the panel contents from the top of the map.
        /// </summary>
        float BFrameTop;

        BreakOutFrame bFrame;

        IslandStats islandstats;

        Vector2 ParaGraphTop;

        /// <summary>
        /// Restarted on every activation; its Value multiplied by TopGap pushes the contents down
        /// to animate the slide.
        /// </summary>
        LerpHandler_Float lerper;

        Vector2 MessageIconLoc;

        /// <summary>
        /// Full slide distance; at a lerp value of 0.5 the contents sit 150 units lower.
        /// </summary>
        float TopGap;

        LocButtons locbutton;
        /// <summary>
        /// Height the stats block reports during layout; it stays 0 when there are no stats, and
        /// the buttons then receive 0.
        /// </summary>
        float IslandStatsHeight;

        public SelectedIslandBreakOut()
        {
            bFrame = new BreakOutFrame();
            lerper = new LerpHandler_Float();
        }


        /// <summary>
        /// Replaces the stats with fresh numbers and passes their new height to the buttons;
        /// locbutton can still be null if no island has been activated yet.
        /// </summary>
        public void RefreshIslandStats(Player player, IslandName islandname)
        {
            islandstats = new IslandStats(player, islandname);
            IslandStatsHeight = 0;
            islandstats.SetPositionsOnRotate(ref IslandStatsHeight);
            if (locbutton != null)
            {
                locbutton.SetPositionsOnRotate(IslandStatsHeight);
            }

        }
        public void ActivateBreakOut(IslandName islandname, Player player, MapPiece[] mappieces)
        {

            bool TradesHaveStartedWithThisHero = player.herocontainer.TradesHaveStartedWithThisHero(IslandData.GetIslandNameToHero(islandname));
            
            IsUnlocked = !player.livestats.IslandStatuses[(int)islandname].IsLocked;
            infocolumn = new InfoColumn(islandname, player, IsUnlocked, TradesHaveStartedWithThisHero);

            // An unlocked island gets a message icon and stats and becomes the hero for messages;
            // a locked one shows stats only once trades with its hero have started, otherwise
            // stats is null and every use checks for that.
            if (IsUnlocked)
            {

                player.livestats.heroeForShowingMessages = IslandData.GetIslandNameToHero(islandname);
                MessageIcon = new ActiveIslandCOllection(player,islandname);
                islandstats = new IslandStats(player, islandname);

            }
            else
            {
                if(TradesHaveStartedWithThisHero)
                {
                    islandstats = new IslandStats(player, islandname);
                }
                else
                {
                    islandstats = null;
                }

            }


            lerper.SetLerp(true, 1, 0, 3,  true);

           
           

            // Buttons are built from the locked state and from whether this island is the one
            // saved as current.
            locbutton = new LocButtons(IsUnlocked == false, islandname, islandname == GameFlags.GetIslandName(),player);

            // Only the matching piece is selected; the others are passed false, which their
            // markers ignore if already unselected.
            for (int i = 0; i < mappieces.Length; i++)
            {
                mappieces[i].SelectedThisIsland(islandname == mappieces[i].islandname);
            }

            SetPositionsOnRotate();


        }

        /// <summary>
        /// Applies the same slide offset as drawing, so the button hit areas move with what is
        /// drawn.
        /// </summary>
        public void UpdateSelectedIslandBreakOut(ref bool GoToMessageView, Player player, Vector2 Offset, float DeltaTime, ref bool SelectIsland, ref bool TryToBuyHero, out bool ForceExitToVisitNewIsland)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Offset.Y += lerper.Value * TopGap;

            Vector2 PosOffsetBreakFromTop = new Vector2(0, BFrameTop);

            if(islandstats!=null)
            {
                islandstats.UpdateIslandStats();
            }

           
            infocolumn.UpdateInfoColumn();

            locbutton.UpdateLocButtons(player,Offset + PosOffsetBreakFromTop,ref GoToMessageView,ref SelectIsland,DeltaTime,ref TryToBuyHero, IslandStatsHeight, out ForceExitToVisitNewIsland);

        }

        public void DrawSelectedIslandBreakOut(Vector2 Offset)
        {
            

            // The frame is drawn before the slide offset is added, so it stays still while the
            // contents move.
            bFrame.DrawBreakOutFrame(Offset);

            Offset.Y += lerper.Value * TopGap;

            Vector2 PosOffsetBreakFromTop = new Vector2(0, BFrameTop);

            if(islandstats!=null)
            {
                islandstats.DrawIslandStats(Offset + ParaGraphTop + PosOffsetBreakFromTop);
            }

            locbutton.DrawLocButtons(Offset + PosOffsetBreakFromTop);

            infocolumn.DrawInfoColumn(Offset + new Vector2((MobileDeviceFrame.LeftSpace * 1.5f), BFrameTop));

        }

        public void SetPositionsOnRotate()
        {

            float InfoColMaxWidth = 0;

            TopGap = 300;

            bFrame.SetPositionsOnRotate();
            BFrameTop = 538;
            // Reset so the stats measure their height starting from zero.
            IslandStatsHeight = 0;
            ParaGraphTop = new Vector2(315, 0);
            MessageIconLoc = new Vector2(400, 0);

            ParaGraphTop.X *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            MessageIconLoc *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

            InfoColMaxWidth = infocolumn.SetPositionsOnRotate();

            // The column width plus its left margin (1.5 times LeftSpace) and a 15-unit gap scaled
            // for Steam gives the smallest x at which the paragraph clears the column; in
            // landscape the paragraph moves out to it when the default x is smaller.
            InfoColMaxWidth += (MobileDeviceFrame.LeftSpace*1.5f + 15 * FlagSettings.ScaleFactorForSteam);

            if(Orientation.IsLandscape && InfoColMaxWidth > ParaGraphTop.X)
            {
                ParaGraphTop.X = InfoColMaxWidth;
            }
            



            if (IsUnlocked)
            {
                MessageIcon.SetPositionsOnRotate();
            }

            if(islandstats!=null)
            {
                islandstats.SetPositionsOnRotate(ref IslandStatsHeight);
            }
            
            
            locbutton.SetPositionsOnRotate(IslandStatsHeight);

        }


    }
}
