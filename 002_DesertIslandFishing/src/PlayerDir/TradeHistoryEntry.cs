/*
 * Stores per-entry trade counters and a list-membership flag. One constructor reads them from
 * SEngine data and SaveTradeHistoryEntry writes them, both in the same order (two ints, then a
 * bool), which the two must keep in step.
 */
namespace DesertIslandFishing.PlayerDir
{
    class TradeHistoryEntry
    {
      public int HowManySetsHaveBeenCOmpleteSinceThisOneWasLastInTheList;
      public int TimesCollected;
        public bool IsInCurrentList;

        public TradeHistoryEntry()
        {

        }

        public TradeHistoryEntry(SEngine.Reader reader)
        {
            reader.ReadInt("t", ref HowManySetsHaveBeenCOmpleteSinceThisOneWasLastInTheList);
            reader.ReadInt("t", ref TimesCollected);

            reader.ReadBool("t", ref IsInCurrentList);
        }


        public void SaveTradeHistoryEntry(SEngine.Writer writer)
        {
            writer.WriteInt("t", HowManySetsHaveBeenCOmpleteSinceThisOneWasLastInTheList);
            writer.WriteInt("t", TimesCollected);
            writer.WriteBool("t", IsInCurrentList);
        }
    }
}
