/*
 * Builds and drives a row of tank holders: one for each player aquarium plus one extra. The
 * holders are updated, drawn and laid out in list order, and the manager reports which holder, if
 * any, was tapped.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using DesertIslandFishing;
using DesertIslandFishing.Aquarium.Environment.FishTanks.Tank;

namespace DesertIslandFishing.Aquarium.Environment.FishTanks {
    class TankManager {
        List<TankHolder> tanks;

        public TankManager(Player player) {
            tanks = new List<TankHolder>();

            int AqCount = player.aquariumstatus.GetAllAquariums().Count;

            for (int i = 0; i < AqCount; i++) {
                tanks.Add(new TankHolder(i, player));
            }

            // The extra holder's index, AqCount + 1, exceeds the aquarium count, so TankHolder
            // gives it a null aquarium; this also keeps the list from being empty.
            tanks.Add(new TankHolder(AqCount + 1, player));
        }

        public int UpdateTankManager(float DeltaTime, Player player, out int SubIndexTapped) {
            SubIndexTapped = -1;

            int XIndex = -1;

            for (int i = 0; i < tanks.Count; i++) {
                int subindextapped = tanks[i].UpdateTankHolder(DeltaTime, player);

                // If more than one holder reports a tap in the same update, the later one in the
                // list overrides the earlier.
                if (subindextapped > -1) {
                    XIndex = i;
                    SubIndexTapped = subindextapped;
                }
            }

            // Returns -1, with SubIndexTapped also -1, when no holder was tapped.
            return XIndex;
        }

        public void DrawTankManager() {
            for (int i = 0; i < tanks.Count; i++) {
                tanks[i].DrawTankHolder();
            }

            // Post-draw runs in a second pass after every holder has drawn, and only the final
            // holder gets IsLast set to true.
            for (int i = 0; i < tanks.Count; i++) {
                tanks[i].PostDrawTankHolder(tanks.Count - 1 == i);
            }
        }

        public void SetPositionsOnRotate(ref float MaximumDrag) {
            float Center = 0;
            float LastHalf = 0;

            // Center and LastHalf start at 0 and are threaded through each holder in order, so
            // each tank is placed from the values the previous one left.
            for (int i = 0; i < tanks.Count; i++) {
                tanks[i].SetPositionsOnRotate(ref Center, ref LastHalf);
            }

            // Only the last holder is asked for the maximum drag.
            tanks[tanks.Count - 1].GetMaxDrag(ref MaximumDrag);
        }
    }
}
