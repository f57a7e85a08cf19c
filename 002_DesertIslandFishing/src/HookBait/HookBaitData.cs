using System.Collections.Generic;

namespace DesertIslandFishing.HookBait
{
    /// <summary>
    /// The catalogue of baits and hooks the shop, the inventory and the fishing game read.
    /// AllEntries is the master list (baits first, then hooks) that Data.csv's Foil column
    /// indexes; Baits and Hooks hold the same entries, indexed by UID.
    /// </summary>
    class HookBaitData
    {
        public List<HookBaitEntry> Baits;
        public List<HookBaitEntry> Hooks;
        public List<HookBaitEntry> AllEntries;

        /// <summary>
        /// The hook the hook tutorial asks the player to equip (the one stocked on a new game).
        /// </summary>
        public const int BasicHook = 0;

        // Baits shown first in the tackle box, then the special (premium) baits; the rest are
        // expert baits.
        static readonly int[] BasicBaits = { 9, 10, 11 };
        static readonly int[] PremiumBaits = { 23, 24, 25 };

        public HookBaitData()
        {
            Baits = new List<HookBaitEntry>();
            Hooks = new List<HookBaitEntry>();
            AllEntries = new List<HookBaitEntry>();
        }

        public void LoadHookBaitData()
        {
            Baits.Clear();
            Hooks.Clear();
            AllEntries.Clear();

            // Mods: Fish, Products, Travel, Attire, Nature, Science, Entertainment, Artifacts, Food.
            // A bait's HookGame is the highest FishRarity it reaches.
            AddBait(StringID.MicroChip, StringID.MicroChipD, 150, ",,,,,10,5,,", 1);
            AddBait(StringID.Pixel, StringID.PixelD, 150, ",,,,,,10,,", 1);
            AddBait(StringID.Stick, StringID.StickD, 0, ",,,,5,,,,", 0);
            AddBait(StringID.Bamboo, StringID.BambooD, 120, ",5,,,5,,,,", 1);
            AddBait(StringID.Musical, StringID.MusicalD, 150, ",,,,,,10,,", 1);
            AddBait(StringID.FreshBamboo, StringID.FreshBambooD, 120, ",,,,10,,,,", 1);
            AddBait(StringID.SonicShoe, StringID.SonicShoeD, 180, ",,,10,,,,,", 1);
            AddBait(StringID.Sharpener, StringID.SharpenerD, 180, ",,,,,,,10,", 1);
            AddBait(StringID.ChristmasLight, StringID.ChristmasLightD, 200, ",,10,,,,,,", 2);
            AddBait(StringID.RegularFishFlakes, StringID.RegularFishFlakesD, 5, ",,,,,,,,", 0);
            AddBait(StringID.LiveWorms, StringID.LiveWormsD, 10, "5,,,,,,,,", 1);
            AddBait(StringID.SunSetFishFlakes, StringID.SunSetFishFlakesD, 20, "5,5,5,5,5,5,5,5,5", 1);
            AddBait(StringID.Chum, StringID.ChumD, 60, "15,,,,,,,,5", 1);
            AddBait(StringID.DekuNut, StringID.DekuNutD, 80, ",,,,10,,,,5", 1);
            AddBait(StringID.Magnet, StringID.MagnetD, 120, ",10,,,,10,,,", 2);
            AddBait(StringID.Prawn, StringID.PrawnD, 60, "10,,,,,,,,10", 1);
            AddBait(StringID.Grasshopper, StringID.GrasshopperD, 60, "10,,,,5,,,,", 1);
            AddBait(StringID.OneRing, StringID.OneRingD, 300, ",,,10,,,,15,", 2);
            AddBait(StringID.Hornet, StringID.HornetD, 90, "10,,,,10,,,,", 1);
            AddBait(StringID.SmashedRecord, StringID.SmashedRecordD, 150, ",,,,,,15,,", 2);
            AddBait(StringID.FishPlugLure, StringID.FishPlugLureD, 120, "15,,,,,,,,", 2);
            AddBait(StringID.veryRareFlakes, StringID.DveryRareFlakes, 250, "10,10,10,10,10,10,10,10,10", 2);
            AddBait(StringID.UltraRareFlakes, StringID.DUltraRareFlakes, 500, "20,20,20,20,20,20,20,20,20", 3);
            AddBait(StringID.NanoBaitRare, StringID.NanoBaitRareD, 50, "10,10,10,10,10,10,10,10,10", 1);
            AddBait(StringID.NanoVeryRare, StringID.NanoVeryRareD, 100, "20,20,20,20,20,20,20,20,20", 2);
            AddBait(StringID.NanoUltrRare, StringID.NanoUltrRareD, 200, "30,30,30,30,30,30,30,30,30", 3);
            AddBait(StringID.Leech, StringID.LeechD, 90, "15,,,,5,,,,", 2);
            AddBait(StringID.Worms, StringID.WormsD, 40, "10,,,,,,,,", 1);
            AddBait(StringID.DollarBill, StringID.D_DollarBill, 200, ",10,15,,,,,,", 2);
            AddBait(StringID.MothLarvae, StringID.DMothLarvae, 90, "10,,,,10,,,,", 2);
            AddBait(StringID.RahCharm, StringID.DRahCharm, 250, ",,,,,,,20,", 2);
            AddBait(StringID.TinyDIce, StringID.DTinyDIce, 200, ",,,,,,20,,", 2);
            AddBait(StringID.GearsOfWarWorm, StringID.GearsOfWarWormD, 150, "10,,,,,,10,,", 2);
            AddBait(StringID.LatexSpaceWorm, StringID.LatexSpaceWormD, 150, ",,,,,20,,,", 2);
            AddBait(StringID.SpoonWorm, StringID.SpoonWormD, 150, "10,,,,,,,,10", 2);
            AddBait(StringID.CrabStick, StringID.CrabStickD, 80, ",,,,,,,,20", 2);
            AddBait(StringID.FishMaw, StringID.FishMawD, 80, "20,,,,,,,,", 2);
            AddBait(StringID.TindCardBait, StringID.BaitDesc, 100, "5,5,5,5,5,5,5,5,5", 2);

            // A hook scales the bait's modifiers by 10% a point (CatchMod.Merge).
            AddHook(StringID.BasicHook, StringID.BasicHookD, 10, "1,1,1,1,1,1,1,1,1", 0, 1, 2f, 0f, 0f);
            AddHook(StringID.Hook, StringID.HookDesc, 0, ",,,,,,,,", 0, 0, 0f, 0f, 0f);
            AddHook(StringID.BarbedWireHook, StringID.BarbedWireHookD, 100, "2,2,2,2,2,2,2,2,2", 1, 2, 4f, 0.5f, 1f);
            AddHook(StringID.DetachableHook, StringID.DetachableHookD, 150, "2,2,2,2,2,2,2,2,2", 1, 2, 6f, 0.5f, 1f);
            AddHook(StringID.PolyHook, StringID.DPolyHook, 250, "3,3,3,3,3,3,3,3,3", 1, 3, 8f, 1f, 2f);
            AddHook(StringID.PlatinumbHook, StringID.DPlatinumbHook, 300, "3,3,3,3,3,3,3,3,3", 2, 3, 10f, 1f, 2f);
            AddHook(StringID.CinamonHook, StringID.DCinamonHook, 350, "4,4,4,4,4,4,4,4,4", 2, 4, 12f, 1.5f, 3f);
            AddHook(StringID.DeviningHook, StringID.D_DeviningHook, 400, "5,5,5,5,5,5,5,5,5", 2, 4, 15f, 1.5f, 3f);
            AddHook(StringID.CLotheshookName, StringID.ClothesHookD, 200, "2,2,2,2,2,2,2,2,2", 1, 2, 6f, 0.5f, 1f);
        }

        void AddBait(StringID name, StringID description, int cost, string mods, int maxrarity)
        {
            HookBaitEntry entry = new HookBaitEntry(Baits.Count, false, name, description, cost, mods, maxrarity, 0, 0f, 0f, 0f);
            Baits.Add(entry);
            AllEntries.Add(entry);
        }

        void AddHook(StringID name, StringID description, int cost, string mods, int hookgame, int strength, float accuracy, float skill, float linestrength)
        {
            HookBaitEntry entry = new HookBaitEntry(Hooks.Count, true, name, description, cost, mods, hookgame, strength, accuracy, skill, linestrength);
            Hooks.Add(entry);
            AllEntries.Add(entry);
        }

        /// <summary>
        /// The fish's exclusive bait if it has one, else the bait adding most to its category
        /// (the cheaper one on a tie).
        /// </summary>
        public int GetBestBaitForThisFish(Fish fish)
        {
            fish.SetUpExclusiveBait(this);
            if (fish.ExclusiveBait != -1)
            {
                return fish.ExclusiveBait;
            }
            return GetBest(Baits, fish);
        }

        public int GetBestHookForThisFish(Fish fish)
        {
            fish.SetUpExclusiveBait(this);
            if (fish.ExclusiveHook != -1)
            {
                return fish.ExclusiveHook;
            }
            return GetBest(Hooks, fish);
        }

        static int GetBest(List<HookBaitEntry> entries, Fish fish)
        {
            int Best = 0;
            int BestValue = int.MinValue;
            for (int i = 0; i < entries.Count; i++)
            {
                int Value = entries[i].GetCatchMod().BaseAdd[(int)fish.masterfishckass];
                if (Value > BestValue || (Value == BestValue && entries[i].GetCost() < entries[Best].GetCost()))
                {
                    Best = i;
                    BestValue = Value;
                }
            }
            return Best;
        }

        /// <summary>
        /// Bait indexes in tackle box order: the basic baits, the special baits, then every other
        /// bait (expert).
        /// </summary>
        public static List<int> GetDisplayOrderForTackleBox(Player player, out int NumberOfFlakes, out int NumberOfPremium)
        {
            List<int> order = new List<int>(BasicBaits);
            NumberOfFlakes = BasicBaits.Length;
            order.AddRange(PremiumBaits);
            NumberOfPremium = PremiumBaits.Length;
            int Total = player.livestats.hookbaitdata.Baits.Count;
            for (int i = 0; i < Total; i++)
            {
                if (!order.Contains(i))
                {
                    order.Add(i);
                }
            }
            return order;
        }

        /// <summary>
        /// Hook indexes in tackle box order: the free default hook, the basic hook, then the rest.
        /// </summary>
        public static List<int> GetHOOKDisplayOrderForTackleBox()
        {
            List<int> order = new List<int>();
            order.Add(GameFlags.DefaultBait_HookIndex);
            order.Add(BasicHook);
            for (int i = 2; i < 9; i++)
            {
                order.Add(i);
            }
            return order;
        }
    }
}
