using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SEngine.FileInOut
{
    /// <summary>
    /// Loads a comma-separated data file from the content folder into rows of cells. A cell in
    /// double quotes may hold commas, line breaks and doubled quotes ("") that stand for one quote.
    /// </summary>
    public class CSVFileReader
    {
        /// <summary>
        /// Folder the data files are read from, relative to the program's folder unless rooted.
        /// </summary>
        public static string ContentFolder = "Content";

        private List<List<string>> rows = new List<List<string>>();

        public void Read(string FileName)
        {
            Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, ContentFolder, FileName)));
        }

        private void Parse(string Text)
        {
            rows.Clear();
            List<string> row = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < Text.Length; i++)
            {
                char c = Text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < Text.Length && Text[i + 1] == '"') { cell.Append('"'); i++; }
                    else if (c == '"') { quoted = false; }
                    else { cell.Append(c); }
                }
                else if (c == '"') { quoted = true; }
                else if (c == ',') { row.Add(cell.ToString()); cell.Clear(); }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < Text.Length && Text[i + 1] == '\n') { i++; }
                    row.Add(cell.ToString());
                    cell.Clear();
                    rows.Add(row);
                    row = new List<string>();
                }
                else { cell.Append(c); }
            }
            if (cell.Length > 0 || row.Count > 0)
            {
                row.Add(cell.ToString());
                rows.Add(row);
            }
        }

        public int GetRowCount()
        {
            return rows.Count;
        }
        /// <summary>
        /// The number of cells in the header row.
        /// </summary>
        public int GetColumnCount()
        {
            return rows.Count > 0 ? rows[0].Count : 0;
        }
        /// <summary>
        /// An empty string for a cell the file does not have.
        /// </summary>
        public string GetCell(int Row, int Column)
        {
            if (Row < 0 || Row >= rows.Count || Column < 0 || Column >= rows[Row].Count)
            {
                return "";
            }
            return rows[Row][Column];
        }
        public void GetRow(int Row, out List<string> Cells)
        {
            Cells = new List<string>(rows[Row]);
        }
    }
}
