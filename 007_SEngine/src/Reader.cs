/*
 * Loads key-value save text from a file, or from a string, into an ordered list. Values are handed
 * out one by one as callers read keys in sequence. Each line holds an escaped key, a colon and an
 * escaped value; Escape and Unescape keep colons and line breaks in the data from breaking that
 * layout. Typed reads parse the entry with the invariant culture and overwrite the caller's
 * variable only on success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace SEngine
{
    /// <summary>
    /// Reads a save written by Writer. Entries are read back in the order they were written; each
    /// read names the key it expects, so a read whose key does not match the next entry fails and
    /// leaves both the value and the position unchanged.
    /// </summary>
    public class Reader
    {
        /// <summary>
        /// KEY_NOT_FOUND covers both a missing entry and a key that differs from the next entry.
        /// BAD_VALUE means the key matched but the text did not parse.
        /// </summary>
        public enum ERROR_CODE
        {
            NO_ERROR,
            KEY_NOT_FOUND,
            BAD_VALUE
        }

        /// <summary>
        /// Folder holding the save files. Defaults to a per-user app-data folder (made when missing)
        /// named after the running program; a run or a test may point it elsewhere.
        /// </summary>
        public static string StorageFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
            (Assembly.GetEntryAssembly() ?? typeof(Reader).Assembly).GetName().Name);

        /// <summary>
        /// Kept in file order and not indexed by key, so a key may repeat, as Vector3Int writes
        /// "v3" three times.
        /// </summary>
        private List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
        private int position;

        public Reader()
        {
        }
        /// <summary>
        /// A missing file leaves the reader empty, so every read returns KEY_NOT_FOUND. The backup
        /// is read only when the main file is absent.
        /// </summary>
        public Reader(string FileName, bool UseBackup = false)
        {
            string path = GetPath(FileName);
            if (!File.Exists(path) && UseBackup)
            {
                path = GetPath(GetBackupFileName(FileName));
            }
            if (File.Exists(path))
            {
                FromString(File.ReadAllText(path));
            }
        }

        public static string GetPath(string FileName)
        {
            return Path.Combine(StorageFolder, FileName);
        }
        public static bool DoesFileExist(string FileName)
        {
            return File.Exists(GetPath(FileName));
        }
        /// <summary>
        /// Example: "save.dat" gives "save.dat.bak".
        /// </summary>
        public static string GetBackupFileName(string FileName)
        {
            return FileName + ".bak";
        }

        /// <summary>
        /// Loads entries from text made by Writer.PrepareAndGetDataToWrite, e.g. a cloud save.
        /// </summary>
        public void FromString(string Data)
        {
            // Clears earlier entries and rewinds, so a reader can be reloaded.
            entries.Clear();
            position = 0;
            foreach (string line in Data.Split('\n'))
            {
                // The first colon splits key from value; Escape turns colons in the data into \c,
                // so only the separator remains. Lines with no colon or an empty key, such as a
                // final blank line, are skipped.
                int split = line.IndexOf(':');
                if (split > 0)
                {
                    entries.Add(new KeyValuePair<string, string>(Unescape(line.Substring(0, split)), Unescape(line.Substring(split + 1))));
                }
            }
        }

        private ERROR_CODE Next(string Key, out string Value)
        {
            Value = null;
            // Reads are strictly in order: asking for any key but the next entry's fails without
            // moving on.
            if (position >= entries.Count || entries[position].Key != Key)
            {
                return ERROR_CODE.KEY_NOT_FOUND;
            }
            Value = entries[position].Value;
            position++;
            return ERROR_CODE.NO_ERROR;
        }

        public ERROR_CODE ReadString(string Key, ref string Value)
        {
            string text;
            ERROR_CODE result = Next(Key, out text);
            if (result == ERROR_CODE.NO_ERROR)
            {
                Value = text;
            }
            return result;
        }
        public ERROR_CODE ReadInt(string Key, ref int Value)
        {
            string text;
            ERROR_CODE result = Next(Key, out text);
            if (result != ERROR_CODE.NO_ERROR) { return result; }
            int parsed;
            // Once the key matches, the entry is consumed even if parsing fails. So BAD_VALUE
            // moves on while the caller's value stays as it was.
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed)) { return ERROR_CODE.BAD_VALUE; }
            Value = parsed;
            return result;
        }
        public ERROR_CODE ReadLong(string Key, ref long Value)
        {
            string text;
            ERROR_CODE result = Next(Key, out text);
            if (result != ERROR_CODE.NO_ERROR) { return result; }
            long parsed;
            if (!long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed)) { return ERROR_CODE.BAD_VALUE; }
            Value = parsed;
            return result;
        }
        public ERROR_CODE ReadByte(string Key, ref byte Value)
        {
            string text;
            ERROR_CODE result = Next(Key, out text);
            if (result != ERROR_CODE.NO_ERROR) { return result; }
            byte parsed;
            if (!byte.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed)) { return ERROR_CODE.BAD_VALUE; }
            Value = parsed;
            return result;
        }
        public ERROR_CODE ReadFloat(string Key, ref float Value)
        {
            string text;
            ERROR_CODE result = Next(Key, out text);
            if (result != ERROR_CODE.NO_ERROR) { return result; }
            float parsed;
            // The invariant culture means "1.5" parses the same on every device, whatever its
            // locale's decimal mark.
            if (!float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed)) { return ERROR_CODE.BAD_VALUE; }
            Value = parsed;
            return result;
        }
        public ERROR_CODE ReadBool(string Key, ref bool Value)
        {
            string text;
            ERROR_CODE result = Next(Key, out text);
            if (result != ERROR_CODE.NO_ERROR) { return result; }
            bool parsed;
            // bool.TryParse accepts "True" or "false" in any letter case, with no culture
            // involved.
            if (!bool.TryParse(text, out parsed)) { return ERROR_CODE.BAD_VALUE; }
            Value = parsed;
            return result;
        }
        /// <summary>
        /// Returns DateTime.MinValue when the entry is missing or unreadable.
        /// </summary>
        public DateTime ReadDateTime(string Key)
        {
            long binary = 0;
            if (ReadLong(Key, ref binary) != ERROR_CODE.NO_ERROR)
            {
                return DateTime.MinValue;
            }
            // The long is read as DateTime's binary form, which keeps the Kind together with the
            // ticks.
            return DateTime.FromBinary(binary);
        }

        internal static string Escape(string Text)
        {
            // Backslashes are doubled first, so the ones added by the later replacements are not
            // doubled. Example: a:b becomes a\cb.
            return Text.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace(":", "\\c");
        }
        private static string Unescape(string Text)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(Text.Length);
            for (int i = 0; i < Text.Length; i++)
            {
                // A backslash takes the next character: n, r and c give newline, return and colon,
                // and any other character stands for itself. A backslash at the very end is kept
                // as is.
                if (Text[i] == '\\' && i + 1 < Text.Length)
                {
                    i++;
                    builder.Append(Text[i] == 'n' ? '\n' : Text[i] == 'r' ? '\r' : Text[i] == 'c' ? ':' : Text[i]);
                }
                else
                {
                    builder.Append(Text[i]);
                }
            }
            return builder.ToString();
        }
    }
}
