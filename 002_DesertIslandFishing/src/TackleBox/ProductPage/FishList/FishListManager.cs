/*
 * Lists the fish whose rarity rises when a given hook or bait is equipped, shown as a horizontally
 * draggable row of icons. The constructor compares each depth-map fish's rarity with and without
 * the item's catch mod and keeps only the fish where it rises. Each update passes the shared drag
 * offset to every icon and returns the index of the tapped fish. It also springs the drag within
 * the range that SetPositionsOnRotate computed, so dragging only works after that method has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.TackleBox.ProductPage;
using DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.TackleBox.ProductPage.FishList
{
    class FishListManager
    {
        List< FishIcon> fishicons;
        /// <summary>
        /// Zero when the row fits on screen; otherwise the negative overflow width, which is the
        /// far limit for DragOffset.X.
        /// </summary>
        float MaxOffset;
        Vector2 DragOffset;

        public FishListManager(int Index, bool IsBait, Player player)
        {
            fishicons = new List<FishIcon>();
            DesertIslandFishing.FishingGameMode.GameController.CastingMechanic.CatchMod Mods;
            if (IsBait)
            {
                Mods = player.livestats.hookbaitdata.Baits[Index].GetCatchMod();
            }
            else
            {
                Mods = player.livestats.hookbaitdata.Hooks[Index].GetCatchMod();
            }

            bool BypassDepth = false;
            for (int F = 0; F < player.fishdata.fish.Length; F++)
            {
                if (player.fishdata.fish[F].IsOnDepthMap(player) || BypassDepth)
                {
                    // A null mod gives the fish's base rarity, which the modded rarity is compared
                    // against.
                    int OldRarity = player.fishdata.fish[F].GetRarity(null, player.livestats.hookbaitdata);
                    int NewRarity = player.fishdata.fish[F].GetRarity(Mods, player.livestats.hookbaitdata);

                    if (NewRarity > OldRarity)
                    {
                        // fishicons.Count gives each new icon its slot in the row.
                        FishIcon FI = new FishIcon(F, player, OldRarity, NewRarity,fishicons.Count);
                        fishicons.Add(FI);
                    }
                }
            }
        }

        public int UpdateFishListManager(float DeltaTime,Player player, Vector2 Offset)
        {
            int OutPut = -1;

            Vector2 OffsetOfFIshIcons = Offset + DragOffset;
            for(int i=0;i< fishicons.Count;i++)
            {
                if (fishicons[i].UpdateFishIcon(DeltaTime, player, OffsetOfFIshIcons))
                {
                    // If several icons report a tap, the last one in the list wins. -1 means no
                    // icon was tapped.
                    OutPut = fishicons[i].FishIndex;
                }
            }


            if(MaxOffset !=0)
            {
                // Dragging is skipped while MaxOffset is 0, so a row that fits on screen never
                // scrolls.
                DragOffset.X += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive,
                    player.player.touchinput.DragVectorThisFrame.X,
                   50, MaxOffset, 0,
                    DragOffset.X, true);
            }

            return OutPut;
        }

        public void DrawFishListManager(Vector2 Offset)
        {
            Vector2 OffsetOfFIshIcons = Offset+DragOffset;

            for (int i=0;i< fishicons.Count;i++)
            {
                fishicons[i].DrawFishIcon(OffsetOfFIshIcons);
            }
        }

        public void SetPositionsOnRotate(Player player)
        {
            MaxOffset = 0;
            for (int i=0;i< fishicons.Count;i++)
            {
                // Each icon adds its extent into MaxOffset through the ref, which leaves the row's
                // total width.
                fishicons[i].SetPositionsOnRotate(player, fishicons.Count,ref MaxOffset);
            }

            if(MaxOffset >Sengine.ReferenceScreenRes.X-MobileDeviceFrame.LeftSpace*2)
            {
                // The visible width is the reference width minus both side margins. For example, a
                // row 1300 wide with a visible width of 924 yields MaxOffset -376.
                MaxOffset -=  Sengine.ReferenceScreenRes.X-MobileDeviceFrame.LeftSpace*2;
                MaxOffset = -MaxOffset;
            }
            else
            {
                MaxOffset = 0;
            }
        }

    }
}
