namespace DesertIslandFishing.FishingGameMode
{
    /// <summary>
    /// Rank of a catch, worst to best (RankCalculator rolls 0 to 4, then AA or S); Unranked and Count
    /// come after the real ranks. Fourth is the fourth rank from the bottom.
    /// </summary>
    public enum FishRank
    {
        E,
        D,
        C,
        B,
        A,
        AA,
        S,
        Count,
        Unranked,
        Fourth = B
    }
}
