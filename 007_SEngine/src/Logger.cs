/*
 * Writes messages to the console, either alone or prefixed by a tag and colon.
 */
using System;

namespace SEngine
{
    public static class Logger
    {
        public static void Print(string Message)
        {
            Console.WriteLine(Message);
        }
        public static void Log(string Tag, string Message)
        {
            Console.WriteLine(Tag + ": " + Message);
        }
    }
}
