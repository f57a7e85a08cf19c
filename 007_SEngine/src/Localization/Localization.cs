using System;
using System.Collections.Generic;
using System.IO;

namespace SEngine.Localization
{
    /// <summary>
    /// The string table. SetupLocalization reads "&lt;FileName&gt;.tsv" from the content folder: UTF-8,
    /// tab-separated, a header row "ID" then one language name per column (names as in
    /// SystemLanguage.LanguageToString), then one row per string, row n (after the header) being
    /// text id n. The ID column holds each string's id name. A language column that is missing, or
    /// an empty cell, gives the English text.
    /// </summary>
    public static class Localization
    {
        /// <summary>Content folder, relative to the program's folder (or absolute).</summary>
        public static string ContentRoot = "Content";

        private static string[][] Table;
        private static Dictionary<string, int> RowByName;
        private static int CurrentLanguage;

        public enum Text
        {
            DEAL_CollectionSlots, DEAL_FirstTimeBuyerExtra, DEAL_ForeverStatement, DEAL_H_Bait, DEAL_MonkeyFree, DEAL_MonkeyFree_Hermit,
            DEAL_MonkeySalepack, DEAL_PearlString, DEAL_SELFHELPBOOK, DEAL_S_Bait, DR1REWARD, DRONE_ONE_REWARDS, Local_Buy_With_Pearl,
            Local_Buy_With_Pearl_This, Local_Make_me_Monkey, MULTIPLIERSREDUCED, Make_Me_Hermit_Plz, NOINTERNET, PEARL_CANT_YET, PEARL_FAILED,
            PEARL_NOINTERNET, PEARL_Watched, RESETMUILTIS, SHOP, STORESERROR, STORESINTERNETERROR, Shell_Coin_Text_less, THANKYOU,
            YOUARESURE, YOUDONTHAVEENOUFH
        }

        public enum BottomCorner
        {
            One,
            Two
        }

        /// <summary>
        /// Loads the table. Throws InvalidDataException when it does not hold NumberOfStrings rows.
        /// </summary>
        public static void SetupLocalization(int NumberOfStrings, int NumberOfLanguages, string[] LanguageNames, string FileName)
        {
            string[] rows = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, ContentRoot, FileName + ".tsv"));
            if (rows.Length - 1 < NumberOfStrings)
            {
                throw new InvalidDataException(FileName + " has " + (rows.Length - 1) + " strings, " + NumberOfStrings + " expected");
            }
            string[] header = rows[0].Split('\t');
            Table = new string[NumberOfStrings][];
            RowByName = new Dictionary<string, int>();
            for (int i = 0; i < NumberOfStrings; i++)
            {
                string[] cells = rows[i + 1].Split('\t');
                Table[i] = new string[NumberOfLanguages];
                for (int language = 0; language < NumberOfLanguages; language++)
                {
                    int column = Array.IndexOf(header, LanguageNames[language]);
                    Table[i][language] = column > 0 && column < cells.Length ? cells[column] : "";
                }
                RowByName[cells[0]] = i;
            }
        }

        public static void SetLanguage(Language language)
        {
            CurrentLanguage = (int)language;
        }

        public static int GetLanguage()
        {
            return CurrentLanguage;
        }

        /// <summary>The text of row id in the current language (English where that is empty).</summary>
        public static string GetText(int id)
        {
            if (Table == null)
            {
                throw new InvalidOperationException("SetupLocalization has not run");
            }
            string text = Table[id][CurrentLanguage];
            return text.Length > 0 ? text : Table[id][(int)Language.English];
        }

        /// <summary>
        /// The text of the row whose ID cell is the enum value's name; an enum whose name is not in
        /// the table is read as a row number.
        /// </summary>
        public static string GetText(Enum id)
        {
            int row;
            if (RowByName != null && RowByName.TryGetValue(id.ToString(), out row))
            {
                return GetText(row);
            }
            return GetText(Convert.ToInt32(id));
        }
    }
}
