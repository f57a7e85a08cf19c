/*
 * Keeps the player's aquarium packs together with a separately stored count of purchased slots,
 * and saves and loads both. A fresh status starts with one single-medium-tank pack and a count of
 * one. AssignNewOne and RemoveOne change the list only when the stored count equals the list
 * length and the validated read also sets its ref flag, then move the count by one so both stay
 * equal. Saving writes the pack count, every pack, then the counter; loading reads them back in
 * that same order, so the two methods must change together.
 */
using System;
using System.Collections.Generic;
using BrasaVel;
using SEngine;
using SEngine.Objects;
using System.Linq;
using DesertIslandFishing.Aquarium.Environment.FishTanks;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.WorldRenderer.Island;

namespace DesertIslandFishing.PlayerDir.AquariumState
{
    class AquariumStatus
    {

        /// <summary>
        /// Packs in slot order; GetAquaium and RemoveOne index this list directly, so an index past
        /// the end throws ArgumentOutOfRangeException.
        /// </summary>
        List<AquariumPack> aquariums;
        /// <summary>
        /// Purchased slot count kept apart from the list; it must equal aquariums.Count for
        /// AssignNewOne or RemoveOne to act.
        /// </summary>
        public NumberObfiscatorV1 NumberOfAquariumSlotsPurchased; 


        /// <summary>
        /// Passed by reference to every pack on save and load so any pack can set it;
        /// SaveAquariumStatus clears it before the packs run.
        /// </summary>
        bool IsWaitingForDateTimeManagerToGetSever;

        /// <summary>
        /// Starting state: count 1 and one pack, so the count-equals-list-length check holds from
        /// the first purchase.
        /// </summary>
        public AquariumStatus()
        {
            aquariums = new List<AquariumPack>();
            NumberOfAquariumSlotsPurchased = new NumberObfiscatorV1(Game1.Rnd);
            NumberOfAquariumSlotsPurchased.SetNewValue(1);
            AquariumPack pack = new AquariumPack(TankLayout.SingleMediumTank);
            aquariums.Add(pack);
        }

        public List<AquariumPack> GetAllAquariums()
        {
            return aquariums;
        }

        public AquariumPack GetAquaium(int Slot)
        {
            return aquariums[Slot];
        }

        /// <summary>
        /// Page is cast straight to TankLayout, so it must be a valid layout value; the same value
        /// is reported to analytics.
        /// </summary>
        public void AssignNewOne(int Page)
        {
            bool needsvalidating = false;

            // The count and list length must match, e.g. count 1 with one pack; after the add both
            // become 2.
            if (NumberOfAquariumSlotsPurchased.GetvallidateValue(ref needsvalidating) == aquariums.Count)
            {
                if (needsvalidating) // won't run again unless the game switches and resets need validating
                {
                    // Raises the stored count by one in step with the Add below, keeping count ==
                    // aquariums.Count for the next call.
                    NumberOfAquariumSlotsPurchased.SmartAddValue_MinimumThreshold(true, 1, 0, 0);
                    AquariumPack p = new AquariumPack((TankLayout)Page);
                    aquariums.Add(p);
                    DesertIslandFishing.Utils.Analytics_Folder.AquariumAnalytics.AnalyticsHasBoughtNewTank((TankLayout)Page);
                }
            }

        }

        /// <summary>
        /// tank is a list index; if it is out of range, RemoveAt throws before the counter is
        /// touched, so count and list stay equal.
        /// </summary>
        public void RemoveOne(int tank)
        {
            bool needsvalidating = false;

            if (NumberOfAquariumSlotsPurchased.GetvallidateValue(ref needsvalidating) == aquariums.Count)
            {

                if (needsvalidating) // won't run again unless the game switches and resets need validating
                {
                    aquariums.RemoveAt(tank);
                    NumberOfAquariumSlotsPurchased.SmartAddValue_MinimumThreshold(true, -1, 0, 0);
                }
            }


          


        }

        /// <summary>
        /// Base price per layout times 9, e.g. SingleMediumTank 20 * 9 = 180 and HumongousTank 150
        /// * 9 = 1350; a layout not listed keeps cost 0 and returns 0.
        /// </summary>
        public int GetCost(int Pg)
        {
            int cost = 0;

            switch ((TankLayout)Pg)
            {

                case TankLayout.FourSmallTanks:

                    cost = 40;
                    break;


                case TankLayout.HumongousTank:
                    cost = 150;
                    break;


                case TankLayout.SingleMediumTank:

                    cost = 20;
                    break;

                case TankLayout.SixVerySmallTanks:

                    cost = 30;
                    break;

                case TankLayout.ThreeHorizontalTanks:

                    cost = 45;
                    break;


                case TankLayout.TwoBiggerHorizontal:

                    cost = 80;
                    break;

                case TankLayout.TwoVerticalTanks:

                    cost = 60;
                    break;

            }

            return (int)((float)cost * 9f);
        }



        public void SaveAquariumStatus(Writer writer)
        {
            IsWaitingForDateTimeManagerToGetSever = false;
            // The count goes first so LoadAquariumStatus knows how many packs to read before the
            // counter.
            writer.WriteInt("q", aquariums.Count);
            for (int i = 0; i < aquariums.Count; i++)
            {
                aquariums[i].SaveAquariumPack(writer, ref IsWaitingForDateTimeManagerToGetSever);
            }

            NumberOfAquariumSlotsPurchased.SaveObfiscator(writer);


        }






        /// <summary>
        /// Replaces the list outright rather than appending, so the default pack from the
        /// constructor is dropped; the flag is not reset here, unlike on save.
        /// </summary>
        public void LoadAquariumStatus(Reader reader)
        {
            aquariums = new List<AquariumPack>();
            int Count = 0;
            reader.ReadInt("q", ref Count);
            for (int i = 0; i < Count; i++)
            {
                aquariums.Add(new AquariumPack(reader, ref IsWaitingForDateTimeManagerToGetSever));
            }

            // Read last, matching the write order in SaveAquariumStatus.
            NumberOfAquariumSlotsPurchased.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);




        }


    }
}
