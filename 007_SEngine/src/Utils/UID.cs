/*
 * Returns a fresh random GUID as a hyphenated 36-character string.
 */
using System;

namespace SEngine.Utils
{
    public static class UID
    {
        public static string GetGUID()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
