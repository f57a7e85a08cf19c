/*
 * Holds the modifiers a bait or hook gives to fishing: nine per-category values and up to two bait
 * IDs. The long constructor builds item modifiers from string fields. Merge then combines them
 * into one running CatchMod, where hooks scale the values and baits add to them and fill the bait
 * slots. GetMaxRarity and HasThisBaitID read the merged bait IDs.
 */
using System;
using DesertIslandFishing;

namespace DesertIslandFishing.FishingGameMode.GameController.CastingMechanic
{
    class CatchMod
    {
       /// <summary>
       /// Nine entries, indexed in the constructor's parameter order: 0 Fish, 1 Products, 2 Travel,
       /// 3 Attire, 4 Nature, 5 Science, 6 Entertainment, 7 Artifacts, 8 Food.
       /// </summary>
       public int[] BaseAdd;
       public DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook.InventorySlot invetoryslottype;
        /// <summary>
        /// -1 marks an empty slot, and both Merge and HasThisBaitID rely on that value.
        /// </summary>
        public int BaitUID = -1;
        public int SecondBaitUID = -1;
        public int HookUID = -1;
        public CatchMod(Player player)
        {
            BaseAdd = new int[9];
           DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook.InventorySlot inventoryslot = DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitOne;
            player.inventory.hookinventory.GetSelectedBait(inventoryslot);
        }
        public CatchMod()
        {
            BaseAdd = new int[9];
        }
        public FishRarity GetMaxRarity(out bool HasSpecialBait)
        {
            HasSpecialBait = false;
            FishRarity result = FishRarity.Common;
                // Only IDs 9, 10, 21 and 22 set a rarity cap. Any other ID, including -1, sets
                // HasSpecialBait and leaves the result Common.
                if (BaitUID == 9)
                {
                    result = FishRarity.Common;
                }
                else if (BaitUID == 10)
                {
                    result = FishRarity.Rare;
                }
                else if (BaitUID == 21)
                {
                    result = FishRarity.veryRare;
                }
                else if (BaitUID == 22)
                {
                    result = FishRarity.UltraRare;
                }
                else
                {
                    HasSpecialBait = true;
                }
            
            return result;
        }
        public bool HasThisBaitID(int BaitIDToCheck)
        {
            // Rejecting -1 first stops an empty query from matching an empty slot.
            if (BaitIDToCheck == -1) { return false; }
            if ((BaitIDToCheck == this.BaitUID) || (BaitIDToCheck == this.SecondBaitUID))
            {

                return true;
            }
            return false;

        }
        public void Merge(CatchMod catchmod)
        {
            if (catchmod != null)
            {
                // Hooks multiply: each value grows by a tenth per point of the hook's value, so 20
                // with a hook value of 5 becomes (int)(20*1.5)=30. The cast truncates, and a zero
                // base stays zero.
                if (catchmod.invetoryslottype == GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.Hook)
                {
                    for (int i = 0; i < (BaseAdd.Length); i++)
                    {
                        BaseAdd[i] = (int)((float)BaseAdd[i] * ((float)(1f + ((float)catchmod.BaseAdd[i]) * .1f)));
                    }
                }
                else
                {
                    // The first bait merged fills BaitUID, a later bait fills the empty second
                    // slot, and later merges never overwrite a filled slot.
                    if (BaitUID == -1) { BaitUID = catchmod.BaitUID; }
                    else if (SecondBaitUID == -1) { SecondBaitUID = catchmod.BaitUID; }
                    // Also takes the merged item's second bait if this slot is still empty, so
                    // merging a two-bait CatchMod into an empty one copies both IDs.
                    if (SecondBaitUID == -1) { SecondBaitUID = catchmod.SecondBaitUID; }
                    for (int i = 0; i < (BaseAdd.Length); i++)
                    {
                        // Bait values add, so the order of bait merges does not change the totals.
                        // A hook instead scales whatever has been added before it.
                        BaseAdd[i] = BaseAdd[i] + catchmod.BaseAdd[i];
                    }
                }

            }
        }
        public CatchMod(string _Fish, string _Products, string _Travel, string _Attire, string _Nature, string _Science, string _Entertainment, string _Artifacts, string _Food, bool IsHook, int UIDFromLocalArray)
        {
            if (IsHook)
            {
                invetoryslottype = GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.Hook;
                // Hooks and baits both keep their ID in BaitUID, and the slot type is what tells
                // Merge which rule to apply.
                BaitUID = UIDFromLocalArray;
            }
            else
            {
                invetoryslottype = GeneralUI.GameHUD.CurrentBaitHook.InventorySlot.BaitZero;
                BaitUID = UIDFromLocalArray;
            }
            BaseAdd = new int[9];
            
                // An empty string leaves that category at zero. Any other text goes through
                // Convert.ToInt32, which throws on non-numeric input.
                if (_Fish.Length > 0) { BaseAdd[0] = Convert.ToInt32(_Fish); }
                if (_Products.Length > 0) { BaseAdd[1] = Convert.ToInt32(_Products); }
                if (_Travel.Length > 0) { BaseAdd[2] = Convert.ToInt32(_Travel); }
                if (_Attire.Length > 0) { BaseAdd[3] = Convert.ToInt32(_Attire); }
                if (_Nature.Length > 0) { BaseAdd[4] = Convert.ToInt32(_Nature); }
                if (_Science.Length > 0) { BaseAdd[5] = Convert.ToInt32(_Science); }
                if (_Entertainment.Length > 0) { BaseAdd[6] = Convert.ToInt32(_Entertainment); }
                if (_Artifacts.Length > 0) { BaseAdd[7] = Convert.ToInt32(_Artifacts); }
                if (_Food.Length > 0) { BaseAdd[8] = Convert.ToInt32(_Food); }
            
        }
    }
}
