/*
 * Times character spawns and generates random characters. PeopleSPawnTimer fires after a random
 * delay and rearms itself. PeopleLoader parses the skeleton and costume CSV data once, on the
 * first GetDude call, and reuses it for every later character.
 */
using Microsoft.Xna.Framework.Content;
using PixelCharacter;
using PixelCharacter.Costumes;
using SEngine;
using SEngine.FileInOut;
using SEngine.Rendering;

namespace DesertIslandFishing.Aquarium.People
{
    class PeopleSPawnTimer
    {
        /// <summary>
        /// Starts at 0, so the first update with a positive DeltaTime fires a spawn at once.
        /// </summary>
        float SpawnNewTimer;

        void SetTimerr()
        {
            // The next delay is random between 0.3 and 4 units of DeltaTime.
            SpawnNewTimer = MathStuff.getRandomFloat(0.3f,4f, Game1.Rnd);
        }


        public bool UpdatePeopleSPawnTimer(float DeltaTime)
        {
            SpawnNewTimer -= DeltaTime;

            if(SpawnNewTimer < 0)
            {
                SetTimerr();
                return true;
            }

            return false;
        }
    }

       
        



    class PeopleLoader
    {

        static SkeletonData skeleton_withItems;
        static CostumeData AmericanCostumeData;

        static void LoadDudes()
        { 

            CSVFileReader csvr_withItems = new CSVFileReader();
            csvr_withItems.Read("Skeleton_withItemsCSV.csv");

            CSVFileReader AmericanCostumeCSVr = new CSVFileReader();
            AmericanCostumeCSVr.Read("AmericanCostumeCSV.csv");


            skeleton_withItems = SkeletonCSVParser.ParseSkeletonData(csvr_withItems, Game1.Rnd);

            // The costume data is parsed against the skeleton, so the skeleton must be parsed
            // first.
            AmericanCostumeData = CostumeCSVParser.ParseCSVData(AmericanCostumeCSVr, skeleton_withItems);
        }

        public static Character GetDude()
        {
            if (skeleton_withItems == null)
            {
                LoadDudes();
            }

            return CharacterGenerator.GetFullRandomCharacter(Game1.Rnd, AmericanCostumeData, skeleton_withItems,"root", 3F, true);
        }
    }
}
