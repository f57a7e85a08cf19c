/*
 * Holds one global flight-height multiplier, starting at 1, which a static setter replaces.
 */
namespace TorlaVo
{
    public class PixonaGlobalVariables
    {
        internal static float FlightMultiplier=1;
        public static void SetFlightHeightMultiplierForAllCharacters(float Multiplier)
        {
            FlightMultiplier = Multiplier;
        }
    }

}
