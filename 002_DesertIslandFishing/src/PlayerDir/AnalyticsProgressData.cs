/*
 * Holds 35 event-sent flags and an int counter, and saves them as the array length, the counter
 * and then each flag.
 */
namespace DesertIslandFishing.PlayerDir
{
    class AnalyticsProgressData
    {
        public bool[] EventsSent;
        public int plFree;

        public AnalyticsProgressData()
        {
            EventsSent = new bool[35];
            plFree = 0;

        }

        public void SaveAnalyticsProgressData(SEngine.Writer writer)
        {
            writer.WriteInt("a", (int)EventsSent.Length);
            writer.WriteInt("a", plFree);
            for (int i = 0; i < EventsSent.Length; i++)
            {
                writer.WriteBool("a",EventsSent[i]);
            }
        }

        public void LoadAnalyticsProgressData(SEngine.Reader reader)
        {
            int ArrayLen = 0;
            // Loading must read in the same order that saving writes. Flags past the stored length
            // keep their default false.
            reader.ReadInt("a", ref ArrayLen);
            reader.ReadInt("a", ref plFree);
            for (int i = 0; i < ArrayLen; i++)
            {
                reader.ReadBool("a", ref EventsSent[i]);
            }
        }

    }
}
