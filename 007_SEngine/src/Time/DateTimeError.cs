namespace SEngine.Time
{
    public enum DateTimeError
    {
        Success,
        /// <summary>
        /// The clock reads earlier than the window began (the device clock was set back), or
        /// server time was required and is not known.
        /// </summary>
        TimeUnableToBeResolved,
    }
}
