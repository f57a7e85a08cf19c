/*
 * Holds one day's catch data: a total count and the index of the fish being hunted, both as
 * NumberObfiscatorV1 values, and a list of captured FishRank values.
 */
using System.Collections.Generic;
using Spring.Comms;
using SEngine.Objects;
using DesertIslandFishing.DIF_EventSerialization;

namespace DesertIslandFishing.DIF_EventSerialization
{
    class DailyCatch
    {
        private NumberObfiscatorV1 totalCaught;
        private List<FishingGameMode.FishRank> Rankscaptured;
        private NumberObfiscatorV1 FishIndexBeingHunted;

        public DailyCatch()
        {
           
        }
    }
}
