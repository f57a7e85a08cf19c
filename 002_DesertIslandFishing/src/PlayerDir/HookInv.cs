/*
 * Keeps the player's count of every hook and bait in two lists of NumberObfiscatorV1 values, one
 * entry per row of livestats.hookbaitdata, along with the selected hook and up to two selected
 * baits. SetUpOnLoad must run first, because the constructor leaves the lists empty and most other
 * methods index into them. Buying, giving and casting change the counts, and new entries start at
 * -1, which some getters clamp to 0. CastComplete uses up the selected items and reselects.
 * CopyValues snapshots the selection for the catch results, and SaveHookInventory and
 * LoadHookInventory write and read everything in one fixed order.
 */
using System.Collections.Generic;

using DesertIslandFishing.GeneralUI.GameHUD;
using DesertIslandFishing.FishingGameMode.GameController.CastingMechanic;

using SEngine;
using SEngine.Objects;
using CurrentBaitHook = DesertIslandFishing.GeneralUI.GameHUD.CurrentBaitHook;

namespace DesertIslandFishing.PlayerDir
{
    internal class HookInv
    {
        /// <summary>
        /// This index, like the two bait selections, uses -1 for an empty slot. Hook index 1 is
        /// handled as the default hook: CastComplete never consumes it, and GetCountOfThis reports
        /// 0 for it.
        /// </summary>
        public int SelectedHook;
        /// <summary>
        /// SelectedBait is the primary slot and SelectedSecondaryBait the second. In two-bait mode
        /// SetSelectedBait fills the primary first, and CastComplete moves the secondary up when
        /// the primary runs out.
        /// </summary>
        public int SelectedBait;
        public int SelectedSecondaryBait;
        
        /// <summary>
        /// These are static, so the table lengths from the most recent SetUpOnLoad are shared by
        /// every instance.
        /// </summary>
        static int LengthFromCSVHooks;
        static int LengthFromCSVBaits;
        /// <summary>
        /// Each list holds one entry per table row, indexed the same way as livestats.hookbaitdata.
        /// </summary>
        List<NumberObfiscatorV1> HeldHooks;
        List<NumberObfiscatorV1> HeldBaits;

        /// <summary>
        /// Snapshots of the three selections, taken by CopyValues. GetBaitCatchMod reads these
        /// rather than the live fields, so results keep the setup of the cast even after
        /// CastComplete changes the selection, until ResultsAreDone clears them to -1.
        /// </summary>
        public int SelectedBait_ForFishDrop; //Tis is copy data so you can pull the used boot from the 
        public int SelectedSecondaryBait_ForFishDrop;
        public int SelectedHook_ForFishDrop;
        
        public HookInv()
        {
            // The lists stay empty until SetUpOnLoad runs, so any indexed call made before it
            // throws.
            HeldHooks = new List<NumberObfiscatorV1>();
            HeldBaits = new List<NumberObfiscatorV1>();
            
            SelectedHook = 1;
            SelectedBait = GameFlags.DefaultBait_FishFlakes;
            SelectedSecondaryBait = -1;
        }
        
        /// <summary>
        /// Returns the length of the bait list, which equals the bait table length after
        /// SetUpOnLoad; GetHookArray does the same for hooks.
        /// </summary>
        public int GetBaitArray()
        {
            return HeldBaits.Count;
        }
        
        public int GetHookArray()
        {
            return HeldHooks.Count;
        }
        
        public void GiveBait(int Index, int Givethis)
        {
            //if the bait is dependant on the hero, abs it, plus 1, its the consumption feedback fix
            if (HeldBaits[Index].GetUnvallidatedValue() < 0)
            {
                // A count stored below zero gets one extra, so a bait stored at -1 and given 3
                // ends at 3 rather than 2. Because Givethis is raised here, the > 0 checks below
                // also pass for a gift of 0 to such a bait.
                Givethis++;
            }
            HeldBaits[Index].SmartAddValue_MinimumThreshold(false, Givethis, 0, 0); //give this adds 1 for a purchase
            
            //dependency on these checks in the get raw baitest in the Cast Complete
            if (SelectedHook == -1 && SelectedSecondaryBait == -1 && Givethis > 0)
            {
                SetSelectedBait(Index);
            }
            
            //check flake dependency
            if (SelectedBait == -1 && Index == GameFlags.DefaultBait_FishFlakes && Givethis > 0)
            {
                SelectedBait= Index;
            }
        }
        
        public void GiveHook(int Index, int Givethis)
        {
            //if the bait is dependant on the hero, abs it, plus 1, its the consumption feedback fix
            if (HeldHooks[Index].GetUnvallidatedValue() < 0)
            {
                // Applies the same one-extra adjustment as GiveBait when the stored hook count is
                // below zero.
                Givethis++;
            }
            HeldHooks[Index].SmartAddValue_MinimumThreshold(false, Givethis, 0, 0);
        }
        
        /// <summary>
        /// Returns true when any selection differs from the defaults: a hook other than 1, a
        /// primary other than the default flakes, or a secondary that is neither empty nor flakes.
        /// Example: hook 1, primary flakes and secondary -1 give false.
        /// </summary>
        public bool HasSomethingGoodEquippedSoBlockAdverts()
        {
            //check if using something not base flakes or normal hook
            if (SelectedHook != 1)
            {
                return true;
            }
            
            if (SelectedBait != GameFlags.DefaultBait_FishFlakes)
            {
                return true;
            }
            
            // The default secondary is -1, not flakes, so an empty secondary slot does not count
            // as having something equipped.
            if (SelectedSecondaryBait != -1 && SelectedSecondaryBait != GameFlags.DefaultBait_FishFlakes)
            {
                return true;
            }
            return false;
        }

        public void ResultsAreDone()
        {
            SelectedBait_ForFishDrop = -1;
            SelectedHook_ForFishDrop = -1;
            SelectedSecondaryBait_ForFishDrop = -1;
        }
        
        public void CopyValues()
        {
            SelectedBait_ForFishDrop = SelectedBait;
            SelectedSecondaryBait_ForFishDrop = SelectedSecondaryBait;
            SelectedHook_ForFishDrop = SelectedHook;
        }
        
        /// <summary>
        /// Uses up one of each selected item after a cast. The hook is charged only when the
        /// secondary slot was empty at the start, and hook 1 is never charged; an emptied hook
        /// falls back to 1. Example: with 1 left in the primary and 5 in the secondary, the primary
        /// empties and is cleared. The secondary drops to 4 and moves to the primary, leaving the
        /// secondary at -1.
        /// </summary>
        public void CastComplete()
        {
            
            bool BaitChecker = false;
            if (SelectedBait > -1)
            {
                //if we have run out of this selected bait, reset equipped bait at end of cast
                if (HeldBaits[SelectedBait].SmartAddValue_MinimumThreshold(false, -1, 0, 0) == true)
                {
                    SelectedBait = -1; //just incase you don't have a second bait
                    BaitChecker = true;
                }
            }
            bool Onlybaitchecker = false;
            if (SelectedSecondaryBait > -1)
            {
                //if we have run out of this selected bait, reset equipped bait at end of cast
                if (HeldBaits[SelectedSecondaryBait].SmartAddValue_MinimumThreshold(false, -1, 0, 0) == true)
                {
                    SelectedSecondaryBait = -1; //just incase you don't have a second bait
                    Onlybaitchecker = false;
                }
                else
                {
                    if (BaitChecker)
                    {
                        SelectedBait = SelectedSecondaryBait;
                        SelectedSecondaryBait= -1;
                    }
                }
            }
            else
            {
                //only hook if theres no secondary bait, if hook is -1 error that when you equip a hook, secondary bait should = -1
                if (SelectedHook > -1 && SelectedHook != 1)
                {
                    if (HeldHooks[SelectedHook].SmartAddValue_MinimumThreshold(false, -1, 0, 0) == true)
                    {
                        SelectedHook = 1; //defuault hook                        
                    }
                } 
            }
            // In one-bait mode an emptied bait is replaced through SetSelectedBait(-1), which
            // falls back to the default flakes if any are held.
            if (Onlybaitchecker || BaitChecker)
            {
                if (FlagSettings.UseOneBaitOnly)
                {
                    SetSelectedBait(-1);
                }
            }
        }
    
        public int GetNumberHeld(bool IsBait, int Index, bool QuickGet = true)
        {
            if (IsBait)
            {
                return HeldBaits[Index].SmartGetValue(QuickGet, 0);
            }
            return HeldHooks[Index].SmartGetValue(QuickGet, 0);
        }

        /// <summary>
        /// Reports the count held for the item in the given HUD slot. An empty slot, the default
        /// hook 1 and any other slot value all give 0.
        /// </summary>
        public int GetCountOfThis(CurrentBaitHook.InventorySlot inventoryslot)
        {
            switch (inventoryslot)
            {
                case CurrentBaitHook.InventorySlot.BaitZero:
                    {
                        if (SelectedBait > -1)
                        {
                            return HeldBaits[SelectedBait].SmartGetValue(true, 0);
                        }
                    }
                    break;
                case CurrentBaitHook.InventorySlot.BaitOne:
                    {
                        if (SelectedSecondaryBait > -1)
                        {
                            return HeldBaits[SelectedSecondaryBait].SmartGetValue(true, 0);
                        }
                    }
                    break;
                case CurrentBaitHook.InventorySlot.Hook:
                    {
                        if (SelectedHook > -1)
                        {
                            if (SelectedHook != 1)
                            {
                                return HeldHooks[SelectedHook].SmartGetValue(true, 0);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            return 0;        
        }
        
        /// <summary>
        /// Returns null for an empty snapshot and for any slot other than the two bait slots.
        /// </summary>
        public CatchMod GetBaitCatchMod(Player player, CurrentBaitHook.InventorySlot inventorytype)
        {
            if (SelectedBait_ForFishDrop > -1 && inventorytype == CurrentBaitHook.InventorySlot.BaitZero)
            {
                return player.livestats.hookbaitdata.Baits[SelectedBait_ForFishDrop].GetCatchMod();
            }
            if (SelectedSecondaryBait_ForFishDrop > -1 && inventorytype == CurrentBaitHook.InventorySlot.BaitOne)
            {
                return player.livestats.hookbaitdata.Baits[SelectedSecondaryBait_ForFishDrop].GetCatchMod();
            }
            return null;
        }
        
        
        /// <summary>
        /// Unlike GetBaitCatchMod, this method and GetHookCatchMod read the live selection, and
        /// GetHookCatchMod includes the default hook 1.
        /// </summary>
        public CatchMod GetSecondaryBaitCatchMod(Player player)
        {
            if (SelectedSecondaryBait > -1)
            {
                return player.livestats.hookbaitdata.Baits[SelectedSecondaryBait].GetCatchMod();
            }
            return null;
        }
        
        public CatchMod GetHookCatchMod(Player player)
        {
            if (SelectedHook > -1)
            {
                return player.livestats.hookbaitdata.Hooks[SelectedHook].GetCatchMod();                
            }
            return null;
        }

        public int GetSelectedHook()
        {
            return SelectedHook;
        }
        
        /// <summary>
        /// Any slot other than BaitZero, including Hook, returns the secondary bait.
        /// </summary>
        public int GetSelectedBait(CurrentBaitHook.InventorySlot inventroryslot)
        {
            if (inventroryslot == CurrentBaitHook.InventorySlot.BaitZero)
            {
                return SelectedBait;
            }
            
            return SelectedSecondaryBait;
            
        }
        
        /// <summary>
        /// There is no range check and no slot clearing here; a -1 makes CastComplete skip the
        /// hook.
        /// </summary>
        public void SetSelectedHook(int NewIndex)
        {
            SelectedHook = NewIndex;
           
        }

        /// <summary>
        /// For bait indexes 9 to 10 and 21 to 22, equips the new bait in the primary and returns
        /// true so SetSelectedBait stops. If the primary is already in these ranges, it is
        /// replaced. Otherwise the old primary moves to an empty secondary, or is overwritten when
        /// the secondary is taken. Example: primary 3, secondary -1 and new 10 give primary 10,
        /// secondary 3.
        /// </summary>
        bool ChckForFlakeReplace(int NewIndex, int OldIndex=-1)
        {
            bool DidFlakeMoveToBait = false;
            if ((NewIndex>8 && NewIndex <11) || (NewIndex > 20 && NewIndex <23))
            {// cemencos baits
                if ((SelectedBait >8 && SelectedBait <11) ||(SelectedBait  > 20 && SelectedBait <23) )
                {
                    SelectedBait = NewIndex;
                }
                else
                {
                    if (SelectedSecondaryBait == -1) //push to secondary
                    {
                        SelectedSecondaryBait = SelectedBait;
                        SelectedBait = NewIndex;
                    }
                    else
                    {
                        SelectedBait = NewIndex;
                    }                    
                }
                DidFlakeMoveToBait = true;
            }
            return DidFlakeMoveToBait;
        }
        
        public void SetSelectedBait(int NewIndex, int OldIndex=-1)
        {
            // One-bait mode ignores the secondary slot and replaces the primary outright. A -1
            // falls back to the default flakes when any are held; otherwise the slot stays empty.
            if (FlagSettings.UseOneBaitOnly)
            {
                SelectedBait = NewIndex;
                if (NewIndex == -1)
                {
                    if (HeldBaits[GameFlags.DefaultBait_FishFlakes].GetUnvallidatedValue() > 0)
                    {
                        SelectedBait = GameFlags.DefaultBait_FishFlakes;
                    }
                }
                // Raises the objective icon's ScrubFishTarget flag, as the other selection and
                // purchase paths in this class also do.
                GeneralUI.ObjectiveSystem.ObjectiveIcon.objContents.ScrubFishTarget = true;
                return;
            }
            
            if (ChckForFlakeReplace(NewIndex, OldIndex))
            {
                return;
            }
            
            //if new index is -1, OldIndex is being dropped, if OldIndex = -1 then this has gone badly wrong
            if (NewIndex == -1)
            {
                if (OldIndex != -1)
                {
                    //waning, this feels rotated
                    if (SelectedBait == OldIndex)
                    {
                        SelectedBait = -1;
                    }
                    else if (OldIndex == SelectedSecondaryBait)
                    {
                        SelectedSecondaryBait = -1;
                    }
                    
                    if (SelectedSecondaryBait != -1)
                    {
                        SelectedBait = SelectedSecondaryBait;
                        SelectedSecondaryBait = -1;
                    }
                    
                    // When both slots end up empty, bait 9 is equipped if any is held.
                    if (SelectedBait == -1 && SelectedSecondaryBait == -1)
                    {
                        if (HeldBaits[9].GetUnvallidatedValue() > 0)
                        {
                            SelectedBait = 9;
                        }
                    }                 
                }
                else
                {
                    throw new System.Exception("Errr, this is bad...when resetting a bait you need to know what you are reseting...I think/");
                }
                return;
            }
            
            // Adding fills the primary, then the secondary; when both are full, the primary is
            // dropped and the others shift up. Example: primary 3, secondary 5 and adding 7 give
            // primary 5, secondary 7.
            if (SelectedBait ==-1)
            {
                SelectedBait = NewIndex;
            }
            else if (SelectedSecondaryBait == -1)
            {
                SelectedSecondaryBait = NewIndex;
            }
            else
            {
                
                SelectedBait = SelectedSecondaryBait;
                SelectedSecondaryBait = NewIndex;                
            }
            
            //this is purely a get it together means here
            if (SelectedBait == -1 && SelectedSecondaryBait ==-1)
            {
                if (HeldBaits[9].GetUnvallidatedValue() > 0)
                {
                    SelectedBait = 9;
                }
            }            

            GeneralUI.ObjectiveSystem.ObjectiveIcon.objContents.ScrubFishTarget = true;            
        }        
        
        
        public void SetUpOnLoad(LiveStats livestats)
        {
            // Pads each list up to its table length with -1 entries and keeps any entries already
            // there.
            LengthFromCSVHooks = livestats.hookbaitdata.Hooks.Count;
            while (HeldHooks.Count < LengthFromCSVHooks)
            {
                NumberObfiscatorV1 x = new NumberObfiscatorV1(Game1.Rnd);
                x.ForceSetNewValue(Game1.Rnd, -1);
                HeldHooks.Add(x);
            }
            
            LengthFromCSVBaits = livestats.hookbaitdata.Baits.Count;
            while (HeldBaits.Count < LengthFromCSVBaits)
            {
                NumberObfiscatorV1 x = new NumberObfiscatorV1(Game1.Rnd);
                x.ForceSetNewValue(Game1.Rnd, -1);
                HeldBaits.Add(x);
            }            
            
            // These starting counts and the primary selection are forced on every call, whatever
            // the lists held before. The bait table needs at least 11 rows and the hook table at
            // least 1.
            HeldBaits[9].ForceSetNewValue(Game1.Rnd, 99); //fish flakes
            HeldBaits[10].ForceSetNewValue(Game1.Rnd, 20); //wwom
            HeldBaits[8].ForceSetNewValue(Game1.Rnd, 10);//essence of glim
            HeldHooks[0].ForceSetNewValue(Game1.Rnd, 20); //vacuum hook       
            
            SelectedBait = 9; //fish flakes
        }
        
        /// <summary>
        /// Unlike the other GetNumberHeld, this one clamps negative stored counts to 0, so a -1
        /// entry reads as 0.
        /// </summary>
        public int GetNumberHeld(int Index, bool IsBait, bool QuickGet)
        {
            if (IsBait)
            {
                int num = HeldBaits[Index].SmartGetValue(QuickGet, -1);
                if (num < 0)
                {
                    num = 0;
                }
                return num;
            }
            else
            {
                int num = HeldHooks[Index].SmartGetValue(QuickGet, -1);
                if (num <0)
                {
                    num = 0;
                }
                return num;
            }
        }
        
        
        /// <summary>
        /// Grants items without charging. Baits go through GiveBait, with its below-zero adjustment
        /// and auto-select; hook counts are clamped to 0 and then raised by NumberToBuy. An Index
        /// at or past the list length is ignored.
        /// </summary>
        public void GftT(int Index, int NumberToBuy, bool IsBait, Player player)
        {
            //this is giving a thing
            if (IsBait)
            {       
                if (Index < HeldBaits.Count)
                {
                    GiveBait(Index, NumberToBuy);
                }
            }
            else
            {
                if (Index < HeldHooks.Count)
                {
                    int num = HeldHooks[Index].SmartGetValue(false, -1);
                    if (num< 0)
                    {
                        num = 0;
                    }
                    HeldHooks[Index].ForceSetNewValue(Game1.Rnd, num+NumberToBuy);
                }
            }
        }
        
        
        /// <summary>
        /// Charges the table cost once for the whole NumberToBuy, and adds the items only when
        /// TryToSpendCoins succeeds; otherwise it returns false with nothing changed. A stored -1
        /// counts as 0, so buying 5 of an item stored at -1 gives 5.
        /// </summary>
        public bool BuyThisThing(int Index, int NumberToBuy, bool IsBait, Player player)
        {
            bool Success = false;
            if (IsBait)
            {       
                if (Index < HeldBaits.Count)
                {
                    //get the cost of the bait (Instead of IndexBaitCost)
                    int costofbait = player.livestats.hookbaitdata.Baits[Index].GetCost();
                    //fly that cost to the inventory, if the inventory has the capacity                    
                    if (player.inventory.TryToSpendCoins(costofbait) == true)
                    {                        
                        //give it to the players bait inventory
                        int num = HeldBaits[Index].SmartGetValue(false, -1);
                        if (num < 0)
                        {
                            num = 0;
                        }
                        HeldBaits[Index].ForceSetNewValue(Game1.Rnd, num + NumberToBuy);
                        Success = true;
                        GeneralUI.ObjectiveSystem.ObjectiveIcon.objContents.ScrubFishTarget = true; //hook bait bought used in objectives                        
                    }
                }
            }
            else
            {//this is so you can drop hook inventory in for beta alpha etc testing
                if (Index < HeldHooks.Count)
                {
                    int costofhook = player.livestats.hookbaitdata.Hooks[Index].GetCost();
                    if (player.inventory.TryToSpendCoins(costofhook) == true)
                    {
                        int num = HeldHooks[Index].SmartGetValue(false, -1);
                        if (num< 0)
                        {
                            num = 0;
                        }
                        HeldHooks[Index].ForceSetNewValue(Game1.Rnd, num + NumberToBuy);
                        Success = true;
                    }           
                }
            }
            if (Success)
            {
                GeneralUI.ObjectiveSystem.ObjectiveIcon.objContents.ScrubFishTarget = true; 
            }
            return Success;
        }
        
        /// <summary>
        /// Writes the three selections, then the hook count and each hook, then the bait count and
        /// each bait; LoadHookInventory must read them in this same order.
        /// </summary>
        public void SaveHookInventory(Writer writer)
        {
            writer.WriteInt("h", SelectedHook);
            writer.WriteInt("h", SelectedBait);
            writer.WriteInt("h", SelectedSecondaryBait);
            
            writer.WriteInt("h", HeldHooks.Count);
            for (int b = 0; b < HeldHooks.Count; b++)
            {
                HeldHooks[b].SaveObfiscator(writer);
            }
            
            writer.WriteInt("h", HeldBaits.Count);
            for (int b = 0; b < HeldBaits.Count; b++)
            {
                HeldBaits[b].SaveObfiscator(writer);
            }            
        }
        
        /// <summary>
        /// Values are loaded into the existing list entries, so SetUpOnLoad must first have sized
        /// the lists to at least the saved counts.
        /// </summary>
        public void LoadHookInventory(Reader reader)
        {
            reader.ReadInt("h", ref SelectedHook);
            reader.ReadInt("h", ref SelectedBait);
            reader.ReadInt("h", ref SelectedSecondaryBait);
            
            int length = 0;
            reader.ReadInt("h", ref length);
            for (int b = 0; b < length; b ++)
            {
                HeldHooks[b].LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            }

            reader.ReadInt("h", ref length); 
            for (int b = 0; b < length; b++)
            {
                HeldBaits[b].LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            }
        }
    }
}
