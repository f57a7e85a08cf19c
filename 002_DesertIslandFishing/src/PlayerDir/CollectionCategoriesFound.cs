/*
 * Tracks collection progress for fixed groups of fish: 9 master-category flags and 114 per-set
 * records. Each record holds its fish IDs, a completion flag, a completion counter and discovery
 * flags. ScrubMasterCategories rebuilds the fish lists and discovery state from caught entries and
 * the FishData table; ScrubThisSet and ScrubOneSet then test whether the player currently holds
 * every fish of a set. Save and Load store only the per-set status and the master flags, not the
 * fish lists, so those lists stay empty after a load until ScrubMasterCategories refills them.
 */
using System.Collections.Generic;

using SEngine;

namespace DesertIslandFishing.PlayerDir
{
    class CollectionCategoriesFound
    {
        public bool[] MasterCategoriesUnlocked;
        public CollectionCatagorySetArray[] SetInfo;



        /// <summary>
        /// Construct runs first, so all previous state is discarded. The counts read back are then
        /// used as indexes into the fixed 9- and 114-element arrays, so save data must not hold
        /// more entries than that.
        /// </summary>
        public void LoadCollectionCategoriesFound(Reader reader)
        {
            Construct();

            // Reused for both count reads; the second ReadInt overwrites the first count.
            int intermediatenumber = 0;


            reader.ReadInt("v",ref intermediatenumber);
            for(int i =0;i<intermediatenumber;i++)
            {
                reader.ReadBool("v", ref MasterCategoriesUnlocked[i]);
            }

            reader.ReadInt("v", ref intermediatenumber);
            for (int i = 0; i < intermediatenumber; i++)
            {
                SetInfo[i].LoadThisSetStatus(reader);
            }


        }

        /// <summary>
        /// Writes in the order Load reads: the master count and flags, then the set count and each
        /// set's four fields.
        /// </summary>
        public void SaveCollectionCategoriesFound(Writer writer)
        {
            writer.WriteInt("v", MasterCategoriesUnlocked.Length);
            for (int i = 0; i < MasterCategoriesUnlocked.Length; i++)
            {
                writer.WriteBool("v", MasterCategoriesUnlocked[i]);
            }

            writer.WriteInt("v", SetInfo.Length);
            for (int i = 0; i < SetInfo.Length; i++)
            {
                SetInfo[i].SaveThisSetStatus(writer);
            }
        }

        public CollectionCategoriesFound()
        {
            Construct();
        }

        void Construct()
        {
            MasterCategoriesUnlocked = new bool[9];//Size for MasterFishCategories
            SetInfo = new CollectionCatagorySetArray[114];//size for fishcategory

            for(int i =0;i< 114;i++)
            {
                SetInfo[i] = new CollectionCatagorySetArray();
            }
        }

        public void InitializeCollectionCatagorySetArray(FishData fishdata)
        {

        }

        /// <summary>
        /// This performs subset validation and in so doing, sets complete if yes
        /// </summary>
        /// <param name="FishSet"></param>
        /// <returns></returns>
        public bool ScrubThisSet(int FishSet,CollectionEntry[] collectionentries)
        {
            bool Success = true;
            bool DiscoveredThisSet = false;
            // Once a missing fish is seen, the Success guard skips the rest of the list.
            // DiscoveredThisSet is therefore set only by held fish listed before the first missing
            // one: [held, missing] gives discovered but not complete, and [missing, held] gives
            // neither. An empty set counts as complete.
            for (int i=0;i < SetInfo[FishSet].FishInThisSet.Count;i++)
            {
                if (Success == true)
                {
                    if (collectionentries[SetInfo[FishSet].FishInThisSet[i]].GetIsCurrentlyHeld() == false)
                    {
                        Success = false;
                    }
                    else
                    {
                        DiscoveredThisSet = true;
                    }
                }

            }

            if (Success == true)
            {
                // A completion is counted only when the set changes from not complete to complete,
                // so repeated calls while the set stays held add nothing.
                SetInfo[FishSet].SetTo_IsComplete();
            }

            if (DiscoveredThisSet == true)
            {
                // The newly-discovered flag is raised only on the first discovery of a set.
                if (SetInfo[FishSet].IsDiscovered == false)
                {
                    SetInfo[FishSet].IsDiscovered = true;
                    SetInfo[FishSet].SetIsNewlyDiscovered = true;// this is just for the summary popup.
                }
            }

            return Success;
        }

        public void ScrubOneSet(FishSetCategory subset, Player player)
        {
            // Trading in clears the completion flag and recomputes it from what the player
            // currently holds, without touching the completion counter.
            SetInfo[(int)subset].TradeInSet(player);
        }

        /// <summary>
        /// Rebuilds every set's fish list, keeping saved completion counts and flags.
        /// </summary>
        public void ScrubMasterCategories(CollectionEntry[] collectionentries, FishData fishdata)
        {
            // The lists are cleared first because the final loop appends every fish again; without
            // this, each call would duplicate entries.
            for (int i = 0; i < SetInfo.Length; i++)
            {
                SetInfo[i].FishInThisSet.Clear();
            }

            MasterCategoriesUnlocked = new bool[9];//Size for MasterFishCategories

            //For each fish, if its been caught it marks its set as discovered and sets the appropriate bool in masterfishlist
            for(int i =0;i<collectionentries.Length;i++)
            {
                // Entries are matched to fishdata.fish by index, so both arrays must line up, and
                // each SetID must be below 114.
                if(collectionentries[i].HasBeenCaughtAtLeastOnce())
                {
                    // Only a set not yet discovered is flagged as newly discovered; every caught
                    // fish unlocks its master category.
                    if (SetInfo[fishdata.fish[i].SetID].IsDiscovered == false)
                    {
                        SetInfo[fishdata.fish[i].SetID].IsDiscovered = true;
                        SetInfo[fishdata.fish[i].SetID].SetIsNewlyDiscovered = true;
                    }

                    MasterCategoriesUnlocked[(int)FishCategories.GetMasterCategoryFromFishCategory((FishSetCategory)fishdata.fish[i].SetID)] = true;
                }
            }

            //And also uses the ID # system to add the different fish to list of ints in CollectionCatagorySetArrays

            for (int i=0;i<fishdata.fish.Length;i++)
            {
                SetInfo[fishdata.fish[i].SetID].AddThisFish_Initialization(i);
            }

        }
    }


    class CollectionCatagorySetArray
    {
        /// <summary>
        /// Changed only by SetTo_IsComplete, TradeInSet, ScrubOneSet and LoadThisSetStatus, and
        /// read through GetIsComplete.
        /// </summary>
        bool IsCurrentlyComplete;
       
        public List<int> FishInThisSet;
        public int NumberOfTimesThisSetCompleted;
        
        public bool IsDiscovered;

        public bool SetIsNewlyDiscovered;
        public CollectionCatagorySetArray()
        {
            FishInThisSet = new List<int>();
            NumberOfTimesThisSetCompleted= 0;
            
        }

        public void SetTo_IsComplete()
        {
            if(IsCurrentlyComplete==false)
            {
                IsCurrentlyComplete = true;

                NumberOfTimesThisSetCompleted++;
                  
            }
        }

        public bool GetIsComplete()
        {
            return IsCurrentlyComplete;
        }

        

        public void AddThisFish_Initialization(int FishID)
        {
            FishInThisSet.Add(FishID);
        }

        

       

        public void TradeInSet(Player player)
        {
            IsCurrentlyComplete = false;




            ScrubOneSet(player);

        }

        public void ScrubOneSet(Player player)
        {
            IsCurrentlyComplete = false;

            bool found = false;

            // The set is complete only when no listed fish is missing, so an empty list counts as
            // complete. Unlike SetTo_IsComplete, this never increments
            // NumberOfTimesThisSetCompleted.
            for (int i = 0; i < FishInThisSet.Count; i++)
            {
                if (player.collection.collectionentries[FishInThisSet[i]].GetIsCurrentlyHeld() == false)
                {
                    found = true;
                }
            }

            if (found == false)
            {
                IsCurrentlyComplete = true;
            }
        }

        public int GetNumberHeld(Player player)
        {
            int NumberHeld = 0;

            for (int i = 0; i < FishInThisSet.Count; i++)
            {
                if (player.collection.collectionentries[FishInThisSet[i]].GetIsCurrentlyHeld())
                {
                    NumberHeld++;
                }
            }

            return NumberHeld;
        }

        public void LoadThisSetStatus(Reader reader)
        {
            // The field order bool, int, bool, bool must match SaveThisSetStatus.
            reader.ReadBool("f", ref IsCurrentlyComplete);
            reader.ReadInt("f", ref NumberOfTimesThisSetCompleted);
            reader.ReadBool("f", ref IsDiscovered);
            reader.ReadBool("f", ref SetIsNewlyDiscovered);
        }

        public void SaveThisSetStatus(Writer writer)
        {
            writer.WriteBool("f", IsCurrentlyComplete);
            writer.WriteInt("f", NumberOfTimesThisSetCompleted);

            writer.WriteBool("f", IsDiscovered);
            writer.WriteBool("f", SetIsNewlyDiscovered);
        }

       
    }
}
