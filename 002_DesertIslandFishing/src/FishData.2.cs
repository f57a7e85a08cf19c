/*
 * Groups fish for catch checks and depth lookups. FishNySet collects fish through AddFish, which
 * keeps per-island depth bounds and a list of distinct islands. CheckCatch then tests the whole
 * set against the player's heroes and line lengths. DepthByIsland holds one FishDepthCollection of
 * fish IDs per depth, and FishByIsland is a plain fish list.
 */
using System;
using System.Collections.Generic;
using DesertIslandFishing.WorldRenderer.Island;
namespace DesertIslandFishing
{
    class FishByIsland
    {
        public List<Fish> fish;
        public FishByIsland()
        {
            fish = new List<Fish>();

        }

    }
    class DepthByIsland
    {
        public FishDepthCollection[] FishDepthData;
        public DepthByIsland(int MaxOceanDepth)
        {
            // The array has MaxOceanDepth+1 slots so that depths 0 through MaxOceanDepth inclusive
            // are each a valid index. Every slot starts with an empty collection, so callers can
            // add entries without null checks.
            this.FishDepthData = new FishDepthCollection[MaxOceanDepth+1];
            for (int i = 0; i < FishDepthData.Length; i++)
            {
                FishDepthData[i] = new FishDepthCollection();
            }
        }
        public void AddFish()
        {

        }
    }
    class FishNySet
    {
        public List<Fish> fish;
        /// <summary>
        /// Per-island lower bounds are indexed by the island value cast to int, with nine slots. -1
        /// means no fish has been seen yet for that island, and MaxnDepthByIsland holds the
        /// matching upper bound.
        /// </summary>
        private int[] MinDepthByIsland;
        private int[] MaxnDepthByIsland;
        private List<IslandName> islands;
        public FishNySet()
        {
            fish = new List<Fish>();
            this.MinDepthByIsland = new int[9];
            this.MaxnDepthByIsland = new int[9];
            for (int i = 0; i < this.MinDepthByIsland.Length; i++)
            {
                this.MinDepthByIsland[i]=-1;
                this.MaxnDepthByIsland[i] = -1;
            }
            this.islands = new List<IslandName>();
        }
        public void AddFish(Fish _fish)
        {
            fish.Add(_fish);
            // Only the fish's first location is counted, and its int value must be 0 to 8 or the
            // array lookups below throw.
            int islandindex = (int)_fish.locations[0];
            // Keeps the shallowest MinDepth and the deepest MaxDepth per island: fish with depths
            // 20-40 and then 10-30 on the same island leave min 10 and max 40.
            if (this.MinDepthByIsland[islandindex] == -1 || this.MinDepthByIsland[islandindex] > _fish.MinDepth)
            {
                this.MinDepthByIsland[islandindex] = _fish.MinDepth;
            }
            if (this.MaxnDepthByIsland[islandindex] == -1 || this.MaxnDepthByIsland[islandindex] < _fish.MaxDepth)
            {
                this.MaxnDepthByIsland[islandindex] = _fish.MaxDepth;
            }
            bool IsIslandAlreadyAdded = false;
            // A linear scan keeps each island in islands once, however many fish share it.
            for (int i = 0; i < this.islands.Count; i++)
            {
                if (_fish.locations[0] == this.islands[i])
                {
                    IsIslandAlreadyAdded = true;
                    
                }
            }
            if (!IsIslandAlreadyAdded)
            {
                this.islands.Add(_fish.locations[0]);
            }
        }
        public bool CheckCatch(Player player, out bool IsThresholdCatch, out bool IsGiantThresholdCatch)
        {
            int ThresholdModAmt = 10;
            int ThresholdModAmtGiant = 40;
            IsThresholdCatch = true;
            IsGiantThresholdCatch = true;
            bool IsCatchable = true;

            // An empty set reports nothing catchable and clears both threshold flags.
            if(this.fish.Count==0)
            {
                IsThresholdCatch = false;
                IsGiantThresholdCatch = false;
                return false;
            }

            for (int i = 0; i < this.fish.Count; i++)
            {
                int index = this.fish[i].THisFishIndex;
                UInt16 index2 = (UInt16)GameFlags.SeaGrapes;
            }

            
            // Every fish must pass. A failing fish clears flags but the loop goes on, and a flag
            // that turns false stays false.
            for (int i = 0; i < this.fish.Count; i++)
            {
                Post_Data.Hero_Or_FriendName hero = IslandData.GetIslandNameToHero(this.fish[i].locations[0]);
                // A locked hero for the fish's island fails all three results at once.
                if (!player.herocontainer.IsThisHeroUnlocked(hero, player))
                {
                    IsCatchable = false;
                    IsThresholdCatch = false;
                    IsGiantThresholdCatch = false;
                }
                else
                {
                    // IsCatchable compares against the longest line the hero could reach by
                    // levelling, not against the current line.
                    if (this.fish[i].MinDepth > player.herocontainer.GetMaxPossibleLineLengthForLevelledHero(hero, true, player))
                    {
                        IsCatchable = false;
                    }
                    if (IsThresholdCatch == true)
                    {
                        // With current line length L, a fish passes the threshold test if MinDepth
                        // <= L+10, and the giant test allows up to L+40. With L=50, MinDepth 55
                        // passes both, 75 passes only the giant test, and 95 fails both.
                        if (this.fish[i].MinDepth > player.herocontainer.GetLineLength(hero, true, player) + ThresholdModAmt)
                        {
                            IsThresholdCatch = false;
                        }
                    }
                    if (IsGiantThresholdCatch == true)
                    {
                        if (this.fish[i].MinDepth > player.herocontainer.GetLineLength(hero, true, player) + ThresholdModAmtGiant)
                        {
                            IsGiantThresholdCatch = false;
                        }
                    }
                }
            }
            return IsCatchable;
        }
    }
    class FishDepthCollection
    {
        /// <summary>
        /// IDs of the fish found at the depth that this collection's slot stands for.
        /// </summary>
        public List<int> FishAtThisDepth;
       public FishDepthCollection()
        {
            this.FishAtThisDepth = new List<int>();
        }
        public void AddEntry(int FishID)
        {
            this.FishAtThisDepth.Add(FishID);
        }
    }
}
