using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.FishMap.FishMapArray.FishDepthEntry;
using DesertIslandFishing.FishMap.FishMapArray.FogOfSea;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.FishMap.FishMapArray
{
    /// <summary>
    /// The depth chart of the current island: a depth scale down the left, each fish of the island
    /// as a bar over its depth range with its icon, packed into columns, and fog below the deepest
    /// depth the player has reached. It scrolls by dragging; a tapped fish is reported.
    /// </summary>
    class FishMapArrayManager
    {
        /// <summary>
        /// Gap between two ticks of the depth scale; a metre is GetGapMultipleirBetweenEachEntry()
        /// ticks.
        /// </summary>
        internal static float DistanceBetweenEachEntry = 12f;
        internal static float WidthPerColumn = 110f;
        internal static float WidthOfMarkersAndNumber = 60f;

        internal static float GetGapMultipleirBetweenEachEntry()
        {
            return 5f;
        }

        List<OneMeterSet> meters;
        List<FishDepth_Entry> entries;
        FogOfSeaManager fog;

        int DeepestDepth;
        float ZoomFactor = 1f;
        float MaxColumnX;

        Vector2 MapOrigin;
        Vector2 ScrollOffset;
        Vector2 MinScroll;

        public FishMapArrayManager(FishData fishdata, Player player)
        {
            IslandName island = GameFlags.GetIslandName();
            int MaxDepthReached = player.stats.GetMaxDepthReached(island);
            int MaxLineLength = player.herocontainer.GetLineLength(player.herocontainer.GetCurentlySelectedHero(), true, player);

            // Shallowest first: the column packing places each entry below those already placed.
            List<Fish> islandfish = new List<Fish>(fishdata.fishbyisland[(int)island].fish);
            islandfish.Sort((a, b) => a.MinDepth != b.MinDepth ? a.MinDepth.CompareTo(b.MinDepth) : a.THisFishIndex.CompareTo(b.THisFishIndex));

            DeepestDepth = MaxDepthReached + 1;
            for (int i = 0; i < islandfish.Count; i++)
            {
                if (islandfish[i].MaxDepth > DeepestDepth)
                    DeepestDepth = islandfish[i].MaxDepth;
            }
            if (DeepestDepth > FishData.MaxOceanDepth)
                DeepestDepth = FishData.MaxOceanDepth;

            meters = new List<OneMeterSet>();
            for (int i = 0; i <= DeepestDepth; i++)
            {
                meters.Add(new OneMeterSet(i));
            }

            FishIcons.Reset();
            entries = new List<FishDepth_Entry>();
            for (int i = 0; i < islandfish.Count; i++)
            {
                entries.Add(new FishDepth_Entry(islandfish[i], player, MaxDepthReached, ZoomFactor));
            }

            fog = new FogOfSeaManager(MaxDepthReached, MaxLineLength, player);

            SetPositionsOnRotate(0f);
        }

        /// <summary>
        /// TappedFish is the fish index of a tapped entry, or -1.
        /// </summary>
        public void UpdateFishMapArrayManager(Player player, float DeltaTime, Vector2 Offset, bool BlockInput, out int TappedFish)
        {
            TappedFish = -1;

            if (!BlockInput && !GameFlags.BlockFishMapNavigation)
            {
                bool drag = player.player.touchinput.DragActive;
                Vector2 dragthisframe = player.player.touchinput.DragVectorThisFrame;
                ScrollOffset.Y += SpringDrag.UpdateSpringyDrag(drag, dragthisframe.Y, 50, MinScroll.Y, 0, ScrollOffset.Y, true);
                ScrollOffset.X += SpringDrag.UpdateSpringyDrag(drag, dragthisframe.X, 50, MinScroll.X, 0, ScrollOffset.X, true);
            }

            if (BlockInput)
                return;

            Vector2 EntryOffset = Offset + MapOrigin + ScrollOffset + new Vector2(WidthOfMarkersAndNumber, 0f);
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].CheckForReleaseFromMouseOver(EntryOffset, player) && TappedFish == -1)
                {
                    TappedFish = entries[i].FishIDFromWHoleArray;
                }
            }
        }

        public void DrawFishMapArrayManager(Vector2 Offset)
        {
            Vector2 MapOffset = Offset + MapOrigin + ScrollOffset;
            for (int i = 0; i < meters.Count; i++)
            {
                if (!meters[i].DrawOneMeterSet(MapOffset, 1f))
                    break;
            }

            Vector2 EntryOffset = MapOffset + new Vector2(WidthOfMarkersAndNumber, 0f);
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].DrawFishDepthEntry(EntryOffset, 1f);
            }

            // The fog spans the window, so only the vertical scroll moves it.
            fog.DrawFogOfSeaManager(new Vector2(Offset.X, MapOffset.Y), 1f);
        }

        /// <summary>
        /// TopY is where depth 0 sits on the screen.
        /// </summary>
        public void SetPositionsOnRotate(float TopY)
        {
            MapOrigin = new Vector2(MobileDeviceFrame.LeftSpace + 10f, TopY);

            for (int i = 0; i < meters.Count; i++)
            {
                meters[i].SetPositionsOnRotate(ZoomFactor);
            }

            MaxColumnX = 0f;
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].SetPositionsOnRotata(ref MaxColumnX, ZoomFactor);
            }

            fog.SetPositionsOnRotate(ZoomFactor);

            float MapHeight = (DeepestDepth + 1) * DistanceBetweenEachEntry * GetGapMultipleirBetweenEachEntry() * ZoomFactor;
            float VisibleHeight = MobileDeviceFrame.BottomOfViewableSpace - TopY;
            float MapWidth = WidthOfMarkersAndNumber + MaxColumnX + WidthPerColumn * ZoomFactor;
            float VisibleWidth = MobileDeviceFrame.WindowWidth - 20f;

            MinScroll = new Vector2(System.Math.Min(0f, VisibleWidth - MapWidth), System.Math.Min(0f, VisibleHeight - MapHeight));
            ScrollOffset = Vector2.Clamp(ScrollOffset, MinScroll, Vector2.Zero);
        }
    }
}
