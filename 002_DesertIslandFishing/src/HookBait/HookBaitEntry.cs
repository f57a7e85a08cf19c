using Microsoft.Xna.Framework;
using DesertIslandFishing.FishingGameMode.GameController.CastingMechanic;

namespace DesertIslandFishing.HookBait
{
    /// <summary>
    /// One bait or hook of the catalogue. UID is the entry's index in its own list (Baits or
    /// Hooks), the number CatchMod and HookInv work with.
    /// </summary>
    class HookBaitEntry
    {
        public int UID;
        public bool IsHook;
        /// <summary>
        /// For a bait: the highest FishRarity value it reaches; for a hook: the hook game effect
        /// (each point speeds the hook up).
        /// </summary>
        public int HookGame;
        public int Stre;
        public float Acc;
        public float Skill;
        public float LineSTrength;

        StringID NameID;
        StringID DescriptionID;
        int Cost;
        /// <summary>
        /// Catch modifiers per masterFishCategory (Fish, Products, Travel, Attire, Nature,
        /// Science, Entertainment, Artifacts, Food), as CatchMod reads them.
        /// </summary>
        string[] Mods;

        public HookBaitEntry(int _UID, bool _IsHook, StringID _NameID, StringID _DescriptionID, int _Cost, string _Mods,
            int _HookGame, int _Stre, float _Acc, float _Skill, float _LineSTrength)
        {
            UID = _UID;
            IsHook = _IsHook;
            NameID = _NameID;
            DescriptionID = _DescriptionID;
            Cost = _Cost;
            Mods = _Mods.Split(',');
            HookGame = _HookGame;
            Stre = _Stre;
            Acc = _Acc;
            Skill = _Skill;
            LineSTrength = _LineSTrength;
        }

        public string GetName()
        {
            return SEngine.Localization.Localization.GetText((int)NameID);
        }

        public string GetDescription()
        {
            return SEngine.Localization.Localization.GetText((int)DescriptionID);
        }

        public int GetCost()
        {
            return Cost;
        }

        /// <summary>
        /// A new CatchMod on every call, as Merge changes the one it is given.
        /// </summary>
        public CatchMod GetCatchMod()
        {
            return new CatchMod(Mods[0], Mods[1], Mods[2], Mods[3], Mods[4], Mods[5], Mods[6], Mods[7], Mods[8], IsHook, UID);
        }

        /// <summary>
        /// Icons on BaitSheet: a row of 16 px icons and a row of 32 px pictures, baits above hooks.
        /// </summary>
        public Rectangle GetSmallRectangle()
        {
            return new Rectangle(UID * 16, IsHook ? 96 : 0, 16, 16);
        }

        public Rectangle GetLargeRectangle()
        {
            return new Rectangle(UID * 32, IsHook ? 128 : 32, 32, 32);
        }
    }
}
