namespace SEngine.Time
{
    /// <summary>
    /// What "active" means for a TimePack (see TimePack.IsTimePackActive).
    /// </summary>
    public enum TimePackType
    {
        /// <summary>
        /// Active while inside the window.
        /// </summary>
        OnlyTheseTimesAcceptable,
        /// <summary>
        /// Active once the window is over: a cooldown.
        /// </summary>
        After,
        /// <summary>
        /// Active from the window's end, like After; used for daily checks, whose window is one
        /// day.
        /// </summary>
        At,
    }
}
