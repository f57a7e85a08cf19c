/*
 * Builds and lays out the location panel for one fish: a frame, an island icon, the island's name
 * and, only when the fish's first island is unlocked, the fish's depth range. SetPositionsOnRotate
 * places every part and must run before drawing, because it fills InteriorOffset and BtnExtra and
 * reads the icon's scale to size the frame. DrawLocationInfoManager then adds these stored offsets
 * to the caller's Offset.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;

using DesertIslandFishing.TackleBox.ProductPage.RodInfo;
using SEngine;

namespace DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo
{
    class LocationInfoManager
    {

        RodInfoManager roddepthinfo;
        public LocIcon locicon;
        bool IsUnlocked;

        Vector2 BtnExtra;

        LFrame lframe;

        IslandNameText islandnametext;

        Vector2 InteriorOffset;
        

        /// <summary>
        /// Only locations[0] is checked. For a locked island, the icon and name are built from an
        /// index equal to the count of island names, and roddepthinfo stays null, so every later
        /// use of it sits behind IsUnlocked.
        /// </summary>
        public LocationInfoManager(Player player, int FishIndex)
        {
            this.IsUnlocked = false;
             if (WorldRenderer.Island.IslandData.IsThisIslandUnlocked(player.fishdata.fish[FishIndex].locations[0], player))
             {
                 this.IsUnlocked = true;
                 this.locicon = new LocIcon(player.fishdata.fish[FishIndex].locations[0]);
                 this.roddepthinfo = new RodInfoManager( player.fishdata.fish[FishIndex] );
                 this.islandnametext = new global::DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo.IslandNameText(player.fishdata.fish[FishIndex].locations[0]);

             }
            else
            {
                this.locicon = new LocIcon(WorldRenderer.Island.IslandName.Count);
                this.islandnametext = new global::DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo.IslandNameText(WorldRenderer.Island.IslandName.Count);
            }
            this.lframe = new LFrame();
        }

        public void UpdateLocationInfoManager() 
        {
        }

        public void DrawLocationInfoManager(Vector2 Offset) 
        {
            if (Orientation.IsLandscape)
            {
                this.lframe.DrawLFrame(Offset );
                this.locicon.DrawLocIcon(Offset);
                this.islandnametext.DrawIslandName(Offset, this.locicon.vLocation.X);
                if (IsUnlocked == true)
                {
                    this.roddepthinfo.DrawRodInfoManager(Offset, this.locicon.vLocation.X);
                }
            }
            else 
            {
                this.lframe.DrawLFrame(Offset);
                // In portrait the frame is drawn at the raw Offset and everything inside it is
                // shifted by InteriorOffset. The depth range is pushed down by a further BtnExtra.
                Offset += InteriorOffset;
                this.locicon.DrawLocIcon(Offset);
                this.islandnametext.DrawIslandName(Offset, 0);
                if (IsUnlocked == true)
                {
                    this.roddepthinfo.DrawRodInfoManager(Offset+BtnExtra, this.locicon.vLocation.X);
                }
            }



            
        }

        public void SetPositionsOnRotate() 
        {
            Vector2 FrameToIncomePs = Vector2.Zero;
            float IConXPos = 0;
            if (Orientation.IsLandscape)
            {
                FrameToIncomePs = new Vector2(10, 0);
                FrameToIncomePs *= FlagSettings.ScaleFactorForSteam;
            }
            // The icon is laid out first because the frame's height is computed from the icon's
            // scale and source height. The name text is laid out before the adjustment below,
            // because that adjustment adds to the value this call sets.
            this.locicon.SetPositionsOnRotate();
            this.lframe.SetPositionsOnRotate(FrameToIncomePs, this.locicon.scale * this.locicon.DrawRect.Height);
            this.islandnametext.SetPositionOnRotate(false);


            this.BtnExtra.Y = 0;

            if (Orientation.IsLandscape)
            {
                this.locicon.vLocation = this.lframe.vLocation;
                this.locicon.vLocation.Y += 10 * FlagSettings.ScaleFactorForSteam;
                this.locicon.vLocation.X += 10 *FlagSettings.ScaleFactorForSteam;
                // The name text starts to the right of the icon. For example, icon scale 2 and
                // width 20 with a factor of 1 give 40 + 10 = 50 units.
                IConXPos =  (this.locicon.scale * this.locicon.DrawRect.Width)+(10*FlagSettings.ScaleFactorForSteam);

                this.islandnametext.vLocation.X += IConXPos;
                this.islandnametext.vLocation.Y = this.locicon.vLocation.Y - 5*FlagSettings.ScaleFactorForSteam;
            }
            else 
            {
                // Portrait pins the icon near the top-left of the interior and leaves IConXPos at
                // 0.
                this.locicon.vLocation.X = 0;
                this.locicon.vLocation.Y = 5;
                this.BtnExtra.Y = 50;


                this.InteriorOffset = new Vector2(10, 10);
            }


            
            if (IsUnlocked == true)
            {
                // The depth range is placed below the name text: its Y is the name's Y plus the
                // text height, plus the frame's Y offset, which is 0.
                Vector2 RoadOffset = FrameToIncomePs;

                RoadOffset.Y += this.islandnametext.vLocation.Y + this.islandnametext.GetTextHeight();

                this.roddepthinfo.SetPositionsOnRotate(true, RoadOffset,IConXPos,this.locicon.vLocation.X);
               

            }
        }
    }
}
