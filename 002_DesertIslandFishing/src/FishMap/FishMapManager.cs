/*
 * Runs the fish map screen each frame. The device page handler supplies the slide offset. While a
 * product page is open, only that page is updated and drawn. Otherwise the filter is updated once
 * the page has fully slid in, the depth chart is updated, and a tapped fish opens a product page.
 * Layout flows from SetPositionsOnRotate, which works out the heading and the chart top from the
 * device frame and passes them to each child. It is rerun when the orientation flips and whenever
 * a product page is created or rebuilt.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using TaldeVan;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.FishMap.FishMapArray;
using DesertIslandFishing.FishMap.FilterFishMap;
using DesertIslandFishing.FishMap.FishMapHeading;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.FishMap
{
    /// <summary>
    /// The fish map screen, inside the device frame: the island's name and the player's gold at
    /// the top, the filter box (unless switched off) and the depth chart of the island's fish.
    /// Tapping a fish opens its product page over the map.
    /// </summary>
    class FishMapManager
    {
        BaseDevicePageHandler devicepage;
        FishMapArrayManager fishmaparray;
        FishFilterManager filter;
        MiniGoldDisplay minigold;

        TackleBox.ProductPage.ProductPageManager fishpage;

        string Heading;
        float HeadingScale;
        Vector2 HeadingLocation;
        float MapTop;

        public FishMapManager(FishData fishdata, Player player)
        {
            // Building the manager switches the global game state to the fish map and clears any
            // forced close left over from before.
            Game1.gamestate = GAMESTATE.FishMap;
            GameFlags.ForceCLoseFishMap = false;

            devicepage = new BaseDevicePageHandler(false);
            fishmaparray = new FishMapArrayManager(fishdata, player);
            if (!FlagSettings.DisableFishMapFilter)
                filter = new FishFilterManager();
            minigold = new MiniGoldDisplay(player);

            Heading = IslandData.GetIslandNameToString(GameFlags.GetIslandName()).ToUpper();

            SetPositionsOnRotate(player);
        }

        public void UpdateFishMapManager(Player player, float DeltaTime, TaldeVanManager taldevanmanager)
        {
            if (Orientation.RotationFlippedThisFrame)
                SetPositionsOnRotate(player);

            bool TriedToExitButBlocked;
            devicepage.UpdateBaseDevicePageHandler(DeltaTime, player, out TriedToExitButBlocked);
            Vector2 Offset = devicepage.Offset;

            // The tutorial closes the map when it ends.
            if (GameFlags.ForceCLoseFishMap)
            {
                // The flag is cleared before the page is slid off, so the forced close is applied
                // only once.
                GameFlags.ForceCLoseFishMap = false;
                devicepage.ForceLerpOff();
            }

            minigold.UpdateMiniGoldDisplay(true, DeltaTime, player);

            // The page counts as slid in only when its lerp is exactly 0. While it is sliding, the
            // filter gets no update and the chart is told that input is blocked.
            bool SlidIn = devicepage.lerper.Value == 0f;

            if (fishpage != null)
            {
                bool MakeNewPage;
                bool ForceFullExit = false;
                int FishTapped = -1;
                // True means the product page has closed and the map returns. Input is cleared so
                // this frame's press does not carry over to the map.
                if (fishpage.UpdateProductPageManager(Offset, player, DeltaTime, out MakeNewPage, ref ForceFullExit, taldevanmanager, ref FishTapped))
                {
                    fishpage = null;
                    player.ClearAllInput();
                }
                else if (MakeNewPage)
                {
                    // MakeNewPage resets the page in place; layout is then rerun and input
                    // cleared, just as when a page is first opened.
                    fishpage.Reset(player);
                    SetPositionsOnRotate(player);
                    player.ClearAllInput();
                }
                // No part of the map updates while a product page is shown.
                return;
            }

            if (filter != null && SlidIn)
                filter.UpdateFishFilterManager(Offset, DeltaTime, player);

            int TappedFish;
            // TappedFish stays below 0 when no fish was tapped this frame.
            fishmaparray.UpdateFishMapArrayManager(player, DeltaTime, Offset, !SlidIn, out TappedFish);
            if (TappedFish > -1)
            {
                // Layout is rerun so the new page gets positions for the current orientation.
                fishpage = new TackleBox.ProductPage.ProductPageManager(TackleBox.RowContainer.ProductType.Fish, player, TappedFish);
                SetPositionsOnRotate(player);
            }
        }

        public void DrawFishMapManager()
        {
            Vector2 Offset = devicepage.Offset;

            if (fishpage != null)
            {
                fishpage.DrawProductPageManager(Offset);
            }
            else
            {
                fishmaparray.DrawFishMapArrayManager(Offset);
                // The heading is drawn after the chart, so it sits over it.
                TextFunctions.DrawJustifiedText(Heading, HeadingScale, HeadingLocation + Offset, new Color(ColourData.FishMap_TextAndImageClr), 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false);
                minigold.DraweMiniGoldDisplay(Offset);
                if (filter != null)
                    filter.DrawFishFilterManager(Offset);
            }

            // The device frame is drawn last, over whichever page is showing.
            devicepage.DrawBaseDevicePageHandler();
        }

        public void SetPositionsOnRotate(Player player)
        {
            float Top = MobileDeviceFrame.TopSpace + MobileDeviceFrame.TaskBarHeight;
            HeadingScale = OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleFour);
            HeadingLocation = new Vector2(512f, Top + 10f);
            // The chart starts 30 below the top, plus the height of one line of heading text at
            // its scale.
            MapTop = Top + 30f + SpringFontUtil.MeasureString("A", AssetContainer.springFont).Y * HeadingScale;

            minigold.SetPositionOnRotate(player);
            if (filter != null)
                filter.SetPositionsOnRotate(Top);
            fishmaparray.SetPositionsOnRotate(MapTop);
            if (fishpage != null)
                fishpage.SetPositionsOnRotate(Top, player);
        }
    }
}
