/*
 * Holds the action helpers shown under the radar text: a journal prompt, a video hint, and hero,
 * bait and rod helpers for the target fish. Which helpers exist is decided once in the
 * constructor. Update, draw and layout then handle only the helpers that were made, in the same
 * order. Bait and rod actions force the required hero and open the tackle box or rod screens.
 * Layout pushes each helper below the previous one through a running height.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.MapScreen.Map.MUI;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.RadarGuide.HelpGuide;
using DesertIslandFishing.TackleBox;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Rendering;
using System.Collections.Generic;

namespace DesertIslandFishing.RadarGuide.MainInfoPage.UseThis
{
    class UsingThingsManager
    {
        BaitToUse baittouse;
        HeroToUse herotouse;
        RodToUse rodtouse;
        WacthVideoHint videotowatchhint;
        JournalNow journalnow;
        public UsingThingsManager(List<RadarDescriptor> Descriptors, Player player)
        {
            // The journal and the video hint never appear together. The journal appears only when
            // the full set is held, and the hint only when it is not held and IsTPGo returns
            // false.
            if (Radar_BestFish.HoldingFullSet)
            {
                journalnow = new JournalNow();
            }
            if (!player.tp.IsTPGo(Game1.timemanager) && !Radar_BestFish.HoldingFullSet)
            {

                videotowatchhint = new WacthVideoHint();

            }

            for (int i = 0; i < Descriptors.Count; i++)
            {
              // Only descriptors with a fish get helpers. If more than one has a fish, the last
              // one's helpers replace the earlier ones.
              if (Descriptors[i].FishIndex >-1)
                {
                    herotouse = new HeroToUse(Descriptors[i].FishIndex, player);
                   baittouse = new BaitToUse(Descriptors[i].FishIndex, player);
                    rodtouse = new RodToUse(Descriptors[i].FishIndex, player);
                }
            }
        }
       

        public bool UpdateUsingThingsManager(Vector2 Offset, Player player, float DeltaTime, BaseDevicePageHandler device, Player[] players, ContentManager contentmanager, out bool SetPosOnRotate)
        {
            SetPosOnRotate = false;
            
            bool Rod = false;
            if (videotowatchhint != null)
            {
                videotowatchhint.UpdateWacthVideoHint(Offset, player, DeltaTime);
            }
            // The bait and rod helpers are only ever created together with the hero helper, so
            // this one null check covers all three.
            if (herotouse != null)
            {
                herotouse.UpdateHeroToUse(Offset,player, DeltaTime,players, contentmanager);
                bool refresh;
                if (baittouse.UpdateBaitToUse(Offset, player, DeltaTime, out refresh, out SetPosOnRotate))
                {
                    // Points the tackle box at this bait's listing in the bait product list. It
                    // then selects the required hero before pressing the tackle box shortcut.
                    TackleBoxManager.ShortCutToThisListing = baittouse.BaitType;
                    TackleBox.RowContainer.ProductType producttype = TackleBox.RowContainer.ProductType.Bait;
                   
                    TackleBoxManager.shortcuttothisproduct = producttype;
                    herotouse.CheckForceSwitchHero(player, players, contentmanager);
                    device.ForcePressShortCut(GeneralUI.GameHUD.IconButtonType.TackleBox);
                }

                if (refresh)
                {
                    // Rebuilds the bait helper for the radar's current target fish, which can
                    // differ from the fish it was first made for.
                    baittouse = new BaitToUse(Radar_BestFish.FishIndexForRadarTarget, player);
                }

                if (rodtouse.UpdateRodToUse(Offset, player, DeltaTime, device))
                {
                    herotouse.CheckForceSwitchHero(player, players, contentmanager);
                    Rod = true;
                }
               

            }

            if (journalnow != null)
            {
                journalnow.UpdateJournalNow(Offset, player, DeltaTime,device);
            }

            // True only when the rod helper was pressed; the caller then lays the page out again.
            return Rod;
        }

        public void DrawUsingThingsManager(Vector2 Offset)
        {
            if (videotowatchhint != null)
            {
                videotowatchhint.DrawWacthVideoHint(Offset);
            }
            if (herotouse != null)
            {
                herotouse.DrawHeroToUse(Offset);
                baittouse.DrawBaitToUse(Offset);
                rodtouse.DrawRodToUse(Offset);
            }

            if (journalnow != null)
            {
                journalnow.DrawJournalNow(Offset);
            }
        }

        public void SetPositionsOnRotate(ref float MaxX, Player player)
        {
            if (videotowatchhint != null)
            {
                videotowatchhint.SetPositionsOnRotate(ref MaxX);
            }
            if (herotouse != null)
            {
                herotouse.SetPositionsOnRotate(ref MaxX);
                baittouse.SetPositionsOnRotate(ref MaxX, player);
                rodtouse.SetPositionsOnRotate(ref MaxX, player);
                
            }
            if (journalnow!=null)
            {
                // Leaves a 150-unit gap above the journal prompt.
                MaxX += 150;
                journalnow.SetPositionsOnRotate(ref MaxX);
            }
        }

      


      
    }
}
