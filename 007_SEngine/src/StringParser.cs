using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Reads whole numbers out of data-file text whatever separates them, e.g. "10_20_30_40" or
    /// "10 20 30 40". A '-' directly before digits makes the number negative; decimals are
    /// rounded to the nearest whole number.
    /// </summary>
    public static class StringParser
    {
        public static List<int> GetIntsFromString(string Text)
        {
            List<int> numbers = new List<int>();
            int i = 0;
            while (Text != null && i < Text.Length)
            {
                if (char.IsDigit(Text[i]))
                {
                    bool negative = i > 0 && Text[i - 1] == '-';
                    int start = i;
                    bool dot = false;
                    while (i < Text.Length && (char.IsDigit(Text[i]) || (!dot && Text[i] == '.' && i + 1 < Text.Length && char.IsDigit(Text[i + 1]))))
                    {
                        dot |= Text[i] == '.';
                        i++;
                    }
                    int value = (int)System.Math.Round(double.Parse(Text.Substring(start, i - start), System.Globalization.CultureInfo.InvariantCulture));
                    numbers.Add(negative ? -value : value);
                }
                else
                {
                    i++;
                }
            }
            return numbers;
        }

        /// <summary>
        /// X, Y, width and height from the first four numbers; missing ones are 0. Also callable
        /// on the text itself, e.g. csv.GetCell(row, column).GetStringToRectangle().
        /// </summary>
        public static Rectangle GetStringToRectangle(this string Text)
        {
            List<int> n = GetIntsFromString(Text);
            while (n.Count < 4) { n.Add(0); }
            return new Rectangle(n[0], n[1], n[2], n[3]);
        }

        public static Vector2 GetStringToVector2RoundedNumbersOnly(string Text)
        {
            List<int> n = GetIntsFromString(Text);
            while (n.Count < 2) { n.Add(0); }
            return new Vector2(n[0], n[1]);
        }
    }
}
