using System;

namespace BrasaVel.NameGenerator
{
    /// <summary>
    /// Made-up display names for players, built from a first part and an ending.
    /// </summary>
    public static class NameGeneratorData
    {
        static readonly string[] Starts = { "Sandy", "Coral", "Reef", "Gill", "Fin", "Shell", "Wave", "Tide", "Kelp", "Drift", "Salty", "Pearl" };
        static readonly string[] Ends = { "Fisher", "Angler", "Jack", "Lou", "Bay", "Ray", "Cast", "Hook", "Sky", "Moss", "Star", "Bo" };

        public static string GetAnyName(Random rnd)
        {
            return Starts[rnd.Next(Starts.Length)] + Ends[rnd.Next(Ends.Length)];
        }
    }
}
