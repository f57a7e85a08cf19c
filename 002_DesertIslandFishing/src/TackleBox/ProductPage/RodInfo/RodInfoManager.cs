/*
 * Composes a depth-range block: a title bar, a pair of min/max markers and a MinMaxBar under them.
 * One constructor reads a rod's depths from RodData and the selected hero's purchased line length;
 * the other uses a fish's min and max depth. SetPositionsOnRotate computes the three offsets that
 * DrawRodInfoManager stacks on the caller's Offset, so it must run first.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing;
using DesertIslandFishing.LevelUp.LevelUpBar;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.Rods;



namespace DesertIslandFishing.TackleBox.ProductPage.RodInfo
{
    class RodInfoManager
    {
        RodInfoBar rodinfoTitle;
        MinMaxBar minmaxbar;

        Vector2 TopOffset;

        MinMaxPointerPair status;
        Vector2 minMaxOffset;

        Vector2 StarBarOffset;

        public RodInfoManager(Player player, RodType rod)
        {
            this.rodinfoTitle = new RodInfoBar();
            int StartingDepth = RodData.rod_entries[(int)rod].GetStartingDepth();
            int Min = RodData.rod_entries[(int)rod].GetMInDepthForThisRod();
            int Max = RodData.rod_entries[(int)rod].GetMaxDepthForThisRod();
            // Line length and level come from the currently selected hero, so the bar reflects
            // that hero's purchases.
            int CurrentlyPurchased = player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetLineLength( true, (int)rod);
            int CurrentLevel =  player.inventory.rodinfo[(int)player.herocontainer.GetCurentlySelectedHero()].GetUpgradeLevel( true, (int)rod);
            this.minmaxbar = new MinMaxBar(player, rod,StartingDepth, Min, Max, CurrentlyPurchased, CurrentLevel);
            this.status = new MinMaxPointerPair(StartingDepth,CurrentlyPurchased, Max);
        }

        public RodInfoManager(Fish fish) 
        {
            this.rodinfoTitle = new RodInfoBar();
            this.minmaxbar = new MinMaxBar(fish.MinDepth, fish.MaxDepth);
            this.status = new MinMaxPointerPair(fish.MinDepth, fish.MaxDepth);
        }

        public void UpdateRodInfoManager() 
        {
            minmaxbar.UpdateMinMaxBar();
        }

        public void DrawRodInfoManager(Vector2 Offset, float PotraitCenterX) 
        {
            Offset += this.TopOffset;
            // TopOffset moves the whole block. The title is also shifted right by PotraitCenterX,
            // the markers by minMaxOffset, and the bar a further StarBarOffset below the markers.
            this.rodinfoTitle.DrawRodInfoBar(Offset+new Vector2(PotraitCenterX,0));
             this.status.DrawMinMaxPointerPair(Offset+minMaxOffset);
             minmaxbar.DrawMinMaxBar(Offset+this.minMaxOffset+StarBarOffset);
        }

        public void SetPositionsOnRotate(bool IsForFishDetailView,Vector2 Offset,float ExtraXOffset = 0,float locIconVLocation = 0) 
        {
            this.TopOffset = new Vector2(0, OrientationMath.GetVerticalBetweenObjects(80));
            this.minMaxOffset = new Vector2(00, OrientationMath.GetVerticalBetweenObjects(50));
            this.StarBarOffset = new Vector2(00, OrientationMath.GetVerticalBetweenObjects(30));


            if (Orientation.IsLandscape )
            {
                // The landscape fish-detail layout drops the gaps above the title and the markers,
                // leaving only the star bar's gap.
                if (IsForFishDetailView) 
                {
                    this.TopOffset.Y = 0;
                    this.minMaxOffset.Y = 0;
                }
                this.TopOffset*=FlagSettings.ScaleFactorForSteam;
                this.minMaxOffset.Y*=FlagSettings.ScaleFactorForSteam;
                this.StarBarOffset *= FlagSettings.ScaleFactorForSteam;
                // Only the caller's Y is used, stretched by the screen ratio; its X is ignored.
                // ExtraXOffset then shifts the whole block right, and locIconVLocation shifts the
                // markers and bar further right.
                this.TopOffset.Y += Offset.Y * Sengine.ScreenRatioUpwardsMultiplier.Y;
                TopOffset.X += ExtraXOffset;

                this.minMaxOffset.X += locIconVLocation;

            }

            this.rodinfoTitle.SetPositionsOnRotate();
            if (IsForFishDetailView) 
            {
                this.rodinfoTitle.AllignLeft();
            }


            this.minmaxbar.SetPositionsOnRotate();
            this.status.SetPositionsOnRotate(IsForFishDetailView);

        }
    }
}
