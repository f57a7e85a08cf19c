/*
 * Owns the whole island map: one MapPiece for each IslandName value below Count, the water base,
 * and the breakout panel for the selected island. Selection is set in three ways: from the island
 * saved in GameFlags at construction, by cycling left or right through the display order, or by
 * tapping a marker. Each of these paths ends in ActivateBreakOut, so the panel and the highlighted
 * marker follow the choice. Update polls every piece and then the panel; when the panel reports a
 * change, the choice is saved to GameFlags and the caller is told to move there.
 */
using SEngine;
using Microsoft.Xna.Framework;
using DesertIslandFishing.TackleBox.ProductPage.FishLocationInfo;
using DesertIslandFishing.MapScreen.MapStuff;
using SEngine.Buttons;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.HeroSelection.HeroInfo;
using DesertIslandFishing.FishingGameMode;
using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.MapScreen.Map
{
    class MapLayout
    {
        /// <summary>
        /// Indexed by the IslandName integer value, not by display order.
        /// </summary>
        MapPiece[] mappieces;

        MapBase mapbase;

        SelectedIslandBreakOut selectedislandBreakOut;

        public IslandName SelectedIsland;
        /// <summary>
        /// The selected island's position in display order, which cycling steps through; it is kept
        /// in step with SelectedIsland by converting through IslandData.
        /// </summary>
        int SelectedIslandAsIntFromDisplayOrderArray;

        int TotalIslands;

        public MapLayout(Player player)
        {

            TotalIslands = (int)IslandName.Count; 

            mapbase = new MapBase();

            mappieces = new MapPiece[TotalIslands];
            for (int i = 0; i < mappieces.Length; i++)
            {
                mappieces[i] = new MapPiece((IslandName)i, player);
            }

            selectedislandBreakOut = new SelectedIslandBreakOut();
            SelectedIsland = GameFlags.GetIslandName();

            SelectedIslandAsIntFromDisplayOrderArray = IslandData.GetThisIslandToDosplayOrder(SelectedIsland);


            selectedislandBreakOut.ActivateBreakOut(SelectedIsland, player,mappieces);

        }

        /// <summary>
        /// Rebuilds only the panel's stats for the current island and lays the panel out again,
        /// without running the full activation.
        /// </summary>
        public void RefreshIslandStats(Player player)
        {
            selectedislandBreakOut.RefreshIslandStats(player,SelectedIsland);
            selectedislandBreakOut.SetPositionsOnRotate();

        }

        /// <summary>
        /// Wraps at both ends: if Count were 9, Left from 0 would go to 8 and Right from 8 would go
        /// to 0.
        /// </summary>
        public void CycleIslend(DirectionPressed direction, Player player)
        {

            if(direction == DirectionPressed.Left)
            {
                if(SelectedIslandAsIntFromDisplayOrderArray>0)
                {
                    SelectedIslandAsIntFromDisplayOrderArray -= 1;
                }
                else
                {
                    SelectedIslandAsIntFromDisplayOrderArray = TotalIslands -1;
                }
                
            }
            else
            {

                if (SelectedIslandAsIntFromDisplayOrderArray < TotalIslands-1)
                {
                    SelectedIslandAsIntFromDisplayOrderArray += 1;
                }
                else
                {
                    SelectedIslandAsIntFromDisplayOrderArray = 0;
                }

            }

            SelectedIsland = IslandData.GetArrayIndexToIsland(SelectedIslandAsIntFromDisplayOrderArray);
            selectedislandBreakOut.ActivateBreakOut(SelectedIsland, player,mappieces);

        }

        public void UpdateMapLayout(Player player, float DeltaTime, ref bool GoToMessageView, Vector2 Offset,ref bool TryToBuyHero, out bool ForceToNewIsland, out bool ForceExitToVisitNewIsland)
        {

            ForceToNewIsland = false;

            // Count acts as the "nothing tapped" value; if several markers report a click in the
            // same frame, the last one in the array wins.
            IslandName SelectedIslandTest = IslandName.Count;
            for (int i = 0; i < mappieces.Length; i++)
            {

                if(mappieces[i].UpdateMapPiece(player,DeltaTime,Offset,ref  GoToMessageView))
                {

                    SelectedIslandTest = mappieces[i].islandname;

                }

            }
            if(SelectedIslandTest!= IslandName.Count)
            {

                SelectedIsland = SelectedIslandTest;
                SelectedIslandAsIntFromDisplayOrderArray = IslandData.GetThisIslandToDosplayOrder(SelectedIsland);
                selectedislandBreakOut.ActivateBreakOut(SelectedIslandTest,player,mappieces);
            }


            // Set by the panel when the player confirms moving to this island; only then is the
            // choice stored in GameFlags and ForceToNewIsland raised.
            bool ChangeIster = false;
            selectedislandBreakOut.UpdateSelectedIslandBreakOut(ref GoToMessageView,player,Offset,DeltaTime,ref ChangeIster,ref TryToBuyHero, out ForceExitToVisitNewIsland);

            if(ChangeIster)
            {
                ForceToNewIsland = true;
                GameFlags.SetIslandName(SelectedIsland);
            }

        }
        /// <summary>
        /// Water first, then the islands, then the panel, so the panel covers the map.
        /// </summary>
        public void DrawMapLayout(Vector2 Offset)
        {

            mapbase.DrawMapBase(Offset);
            for (int i = 0; i < mappieces.Length; i++)
            {

                mappieces[i].DrawMapPiece(Offset);

            }

            selectedislandBreakOut.DrawSelectedIslandBreakOut(Offset);
        }
        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < mappieces.Length; i++)
            {
                mappieces[i].SetPositionsOnRotate();
            }

            mapbase.SetPositionsOnRotate();
            selectedislandBreakOut.SetPositionsOnRotate();
        }

    }
}
