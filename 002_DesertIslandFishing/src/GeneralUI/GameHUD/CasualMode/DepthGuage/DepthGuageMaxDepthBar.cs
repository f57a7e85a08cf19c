/*
 * Builds one depth segment per metre for the current hero's rod, using the rod's starting line
 * length, maximum depth and unlocked line length. The update and draw bodies here are empty, as
 * are those of DepthSegment.
 */
using SEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DesertIslandFishing.PlayerDir;
using Microsoft.Xna.Framework.Input.Touch;
using DesertIslandFishing.Rods;
using DesertIslandFishing.PlayerDir.HeroData;
namespace DesertIslandFishing.GeneralUI.GameHUD.CasualMode.DepthGuage
{
    class DepthGuageMaxDepthBar
    {
        private int MinDepth;
        private int MaxDepth;
        private int UnlockedDeth;
        private List<DepthSegment> depthbit;
        public DepthGuageMaxDepthBar(Player player)
        {
            int RodIndex = player.inventory.GetCurrentHerosRodIndex(player);
            RodStatus r = player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetRod(RodIndex);
            this.MinDepth = r.GetStartLineLength(false);
            this.MaxDepth = RodData.rod_entries[RodIndex].GetMaxDepthForThisRod();
            this.UnlockedDeth = r.GetLineLength(false);
            if(this.depthbit == null)
            {
                this.depthbit = new List<DepthSegment>();
            }
            // Adds one segment per metre between the start length and the rod's maximum; 10 and 50
            // give 40. If the maximum is not above the start, the list stays empty.
            while(this.depthbit.Count < (this.MaxDepth - this.MinDepth))
            {
                this.depthbit.Add(new DepthSegment());
            }
            for (int i = 0; i < this.depthbit.Count; i++)
            {
                // Each segment gets its index and a flag for whether it lies past the unlocked
                // line length.
                this.depthbit[i].reset(i, i > (this.MaxDepth - this.MinDepth), i > this.UnlockedDeth);
            }
        }
        public void UpdateDepthGuageMaxDepthBar(Player player, float DeltaTime)
        {

        }
        public void DrawDepthGuageMaxDepthBar()
        {

        }
    }
    class DepthSegment : GameObject
    {
        public DepthSegment()
        {

        }
        public void reset(int Index, bool IsActive, bool IsFishable)
        {

        }
        public void UpdateDepthSegment()
        {

        }
        public void DrawDepthSegment()
        {

        }
    }
}
