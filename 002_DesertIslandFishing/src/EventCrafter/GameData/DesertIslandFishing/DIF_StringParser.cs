/*
 * Splits an event's data string on '!' and reads the first two fields as integer fish indices.
 */
using System;
using Spring.Comms.Core.GameEvents;


namespace EventCrafter.GameData.DesertIslandFishing
{
    internal class DIF_StringParser
    {
        /// <summary>
        /// reverse of the function .CreateEventDataString
        /// </summary>
        /// <param name="eventbase"></param>
        /// <param name="EasyFishIndex"></param>
        /// <param name="HardFishIndex"></param>
        internal static void GetEventBaseToEventData(EventBase eventbase, out int EasyFishIndex, out int HardFishIndex)
        {
            // Both indices default to 0 when the string has too few separators.
            EasyFishIndex = 0;
            HardFishIndex = 0;
            // Counts completed fields: the first '!' fills EasyFishIndex, and every later '!'
            // overwrites HardFishIndex.
            int index = 0;
            string n = "";
            // For "3!7!", "3" is collected and stored as Easy at the first '!', then "7" becomes
            // Hard. Text after the last '!' is ignored, so "3!7" leaves Hard at 0.
            for(int i = 0; i < eventbase.EventData.Length; ++i)
            {
                if (eventbase.EventData[i] != '!')
                {
                    n += eventbase.EventData[i].ToString();
                }
                else
                {
                    if (index == 0)
                    {
                        // Convert.ToInt32 throws FormatException for non-numeric text, including
                        // an empty field such as the one in "!!".
                        EasyFishIndex = Convert.ToInt32(n);
                        index++;
                    }
                    else
                    {
                        HardFishIndex = Convert.ToInt32(n);
                    }
                    n = "";
                }
            }
        }
    }
}
