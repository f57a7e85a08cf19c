/*
 * Builds one column of island details for the map's break panel: an island icon, its name text
 * and, for unlocked islands only, a fish-rank display. What is shown depends on whether the island
 * is unlocked and whether trades have started. SetPositionsOnRotate stacks these parts for the
 * current orientation and returns the right edge of the rank display.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DesertIslandFishing.WorldRenderer;
using SEngine.Rendering;
using SEngine;
using DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo;

namespace DesertIslandFishing.MapScreen.Map.Break
{
    class InfoColumn
    {
        FRank fishrank;
        LocIcon icon; IslandNameText islandnametext;
        /// <summary>
        /// Locked islands get the IslandName.Count icon. They also get the Count name unless trades
        /// have started, in which case the real name shows. No rank is created for them, so
        /// fishrank stays null.
        /// </summary>
        public InfoColumn(WorldRenderer.Island.IslandName island, Player player, bool IsUnlocked, bool HasStartedTrades)
        {
            if (IsUnlocked)
            {
                icon = new DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo.LocIcon(island);
                islandnametext = new IslandNameText(island);
                fishrank = new FRank(player, island);
            }
            else
            {
                icon = new DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo.LocIcon(WorldRenderer.Island.IslandName.Count);
                if (HasStartedTrades == true)
                {
                    islandnametext = new DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo.IslandNameText(island);
                }
                else
                {
                    islandnametext = new DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo.IslandNameText(WorldRenderer.Island.IslandName.Count);
                }
            }
        }
      

        public void UpdateInfoColumn()
        {

        }
        public void DrawInfoColumn(Vector2 Offset)
        {
            icon.DrawLocIcon(Offset);
            islandnametext.DrawIslandName(Offset, 0);
            {
                if (fishrank != null)
                {
                    // Offset is passed by reference, so the rank display may change this local
                    // copy; it is the last use here.
                    fishrank.DrawFishRankDisplay(ref Offset);
                }
            }
        }

      
        /// <summary>
        /// Returns fishrank.Vlocation.X plus the width reported by the rank's own layout, or 0 when
        /// there is no rank.
        /// </summary>
        public float SetPositionsOnRotate()
        {
            float BreakEndX = 0;

           icon.scale = OrientationMath.GetScaleToMatchRotation(2, false);
             
                // Anchoring at the right centre makes the icon's x its right edge.
                icon.SetDrawOriginToPoint(DrawOriginPosition.RightCentre);
                icon.vLocation.Y = 20;
     
                icon.SetPositionsOnRotate();
            
       
            islandnametext.SetPositionOnRotate(true);
            islandnametext.vLocation.Y = 0;
                
            

            // In landscape the icon sits directly below the name text, whose top is at 0; in
            // portrait it stays at y 20.
            if (SEngine.Orientation.IsLandscape)
            {
                icon.vLocation.Y = islandnametext.vLocation.Y + islandnametext.GetTextHeight();
            }
            else
            {
                    icon.vLocation.Y = 20;
                
            }
          

                if (fishrank !=null)
            {
                BreakEndX = fishrank.SetPositionsOnRotate();
              
                        // Landscape puts the rank on the icon's row, shifted right by the icon's
                        // scaled width plus a gap of 10 times the Steam factor. Portrait puts it
                        // below the icon, offset by the icon's scaled height.
                        if (Orientation.IsLandscape)
                        {
                            fishrank.Vlocation.Y = icon.vLocation.Y;
                            fishrank.Vlocation.X = icon.vLocation.X + icon.DrawRect.Width * icon.scale + 10 * DesertIslandFishing.FlagSettings.ScaleFactorForSteam;
                        }
                        else
                        {
                            fishrank.Vlocation.Y = icon.vLocation.Y + icon.DrawRect.Height * icon.scale * Sengine.ScreenRationReductionMultiplier.Y;
                        }

                return fishrank.Vlocation.X + BreakEndX;
            }
            else
            {
                return 0;
            }
        }
    }
}
