/*
 * Scans the input from index 4 on, adding each character that is not a comma or space to a local
 * string.
 */
namespace DesertIslandFishing
{
    class HookInfo_Hop
    {
        public HookInfo_Hop(string MainString)
        {
            string secondString = "";
            for (int i = 4; i < MainString.Length; i++)
            {
                if (MainString[i] != ',' && MainString[i] != ' ')
                {
                    secondString += MainString[i].ToString();
                }
            }
        }
    }
}
