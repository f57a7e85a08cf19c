using System;

namespace DesertIslandFishing
{
    /// <summary>
    /// Time text for countdowns.
    /// </summary>
    class TimeUtils
    {
        /// <summary>
        /// The time from Now until End, written with a TimeSpan format such as "hh\:mm\:ss". With
        /// ZeroWhenPast a time already gone shows as zero instead of a negative span.
        /// </summary>
        internal static string GetDifferenceInTimeAsString(DateTime End, DateTime Now, string Format, bool ZeroWhenPast)
        {
            TimeSpan difference = End - Now;
            if (ZeroWhenPast && difference < TimeSpan.Zero)
            {
                difference = TimeSpan.Zero;
            }
            return difference.Duration().ToString(Format);
        }
    }
}
