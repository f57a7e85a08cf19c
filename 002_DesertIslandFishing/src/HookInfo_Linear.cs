
/*
 * Holds a start distance and a speed, set directly or parsed from comma-separated numbers after a
 * four-character prefix.
 */
namespace DesertIslandFishing
{
    class HookInfo_Linear
    {
        public int Speed;

        public int LengthAwayToStart;

        public HookInfo_Linear(int _Speed, int DisantaceAway)
        {
            this.Speed = _Speed;
            this.LengthAwayToStart = DisantaceAway;
        }

        /// <summary>
        /// Example: "abcd10, 5," gives LengthAwayToStart 10 and Speed 5; a number not closed by a
        /// comma is never converted.
        /// </summary>
        public HookInfo_Linear(string MainString)
        {
            string secondString = "";
            int HowManyCommas = 0;
            for (int i = 4; i < MainString.Length; i++)
            {
                if (MainString[i] == ',')
                {
                    if (HowManyCommas == 0)
                    {
                        // Each comma converts the text gathered since the last one, so empty or
                        // non-numeric text there throws FormatException.
                        LengthAwayToStart = System.Convert.ToInt32(secondString);
                    }
                    else if (HowManyCommas == 1)
                    {
                        Speed = System.Convert.ToInt32(secondString);
                    }
                    secondString = "";
                    HowManyCommas++;
                }
                else if (MainString[i] != ' ')
                {
                    secondString += MainString[i].ToString();
                }
            }
        }
    }
}
