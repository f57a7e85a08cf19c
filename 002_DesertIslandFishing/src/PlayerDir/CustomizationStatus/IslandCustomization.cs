/*
 * Holds one Cust_Island per island in a fixed array of nine, indexed by the IslandName value cast
 * to int, and saves and loads them as a count followed by each entry. It also works out how many
 * customization slots the player gets from the game version and whether the selected hero has a
 * pet.
 */
using BrasaVel;
using SEngine;
using DesertIslandFishing.Aquarium.Environment.FishTanks;
using DesertIslandFishing.Post_Data;
using DesertIslandFishing.WorldRenderer.Island;
using DesertIslandFishing.Utils;
using SEngine.Particles;

namespace DesertIslandFishing.PlayerDir.CustomizationStatus
{
    class IslandCustomization
    {

        Cust_Island[] IslandsCustomized;


        public IslandCustomization()
        {
            Create();
        }


        void Create()
        {
            IslandsCustomized = new Cust_Island[9];
            for (int i = 0; i < IslandsCustomized.Length; i++)
            {
                IslandsCustomized[i] = new Cust_Island();
            }
        }

        /// <summary>
        /// Base 25, or 1 when Game1.VersionNumber is 0; with a pet 25 * 3 / 5 = 15, without 25 / 5
        /// = 5. Integer division makes both results 0 on version 0, since 3 / 5 and 1 / 5 round
        /// down.
        /// </summary>
        public int GetMaxCustomizationSlots(IslandName island, Player player)
        {
            int maxvalue = 25;

            if(Game1.VersionNumber == 0)
            {
                maxvalue = 1;
            }

            if(player.herocontainer.SelectedHeroHasPet())
            {
                return maxvalue * 3 / 5;
            }

            return maxvalue / 5;
        }

        public Cust_Island GetThisIsland(int index)
        {
            return IslandsCustomized[index];
        }

        public string GetIslandDateAsStringForCloud(IslandName island)
        {
            return IslandsCustomized[(int)island].GetIslandDateAsStringForCloud();
        }

        public void SaveIslandCustomization(Writer writer)
        {
            writer.WriteInt("v", IslandsCustomized.Length);

            for (int i = 0; i < IslandsCustomized.Length; i++)
            {
                IslandsCustomized[i].SaveCust_Island(writer);
          
            }

   
        }




        /// <summary>
        /// Create resets all nine entries first; if the saved count is below nine the rest keep
        /// their defaults, and a count above nine throws IndexOutOfRangeException.
        /// </summary>
        public void LoadIslandCustomization(Reader reader)
        {
            int Numb = 0;
            reader.ReadInt("v", ref Numb);

            Create();

            for (int i = 0;i < Numb;i++)
            {
                IslandsCustomized[i].LoadCust_Island(reader);
            }

        }
    }
}
