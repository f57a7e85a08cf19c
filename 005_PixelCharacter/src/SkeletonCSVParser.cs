using System;
using System.Collections.Generic;
using SEngine.FileInOut;

namespace PixelCharacter
{
    /// <summary>
    /// Builds the skeleton from CSV, the counterpart of CostumeCSVParser.
    /// </summary>
    public class SkeletonCSVParser
    {
        /// <summary>
        /// Row 0 is skipped as a header. Each row is: node name, anim frames (blank is 1), default
        /// piece index (blank is 0), then one child slot per cell; blank cells are skipped. rnd is
        /// not needed to read the file: slots are rolled when characters are built.
        /// </summary>
        public static SkeletonData ParseSkeletonData(CSVFileReader _reader, Random rnd)
        {
            SkeletonData result = new SkeletonData();
            for (int i = 1; i < _reader.GetRowCount(); i++)
            {
                List<string> row;
                _reader.GetRow(i, out row);

                if (row.Count == 0 || string.IsNullOrWhiteSpace(row[0]))
                {
                    continue;
                }

                int animFrames = 1;
                if (row.Count > 1 && !string.IsNullOrWhiteSpace(row[1]))
                {
                    animFrames = Convert.ToInt32(row[1].Trim());
                }
                int defaultPieceIndex = 0;
                if (row.Count > 2 && !string.IsNullOrWhiteSpace(row[2]))
                {
                    defaultPieceIndex = Convert.ToInt32(row[2].Trim());
                }

                SkeletonNode node = new SkeletonNode(row[0].Trim(), animFrames, defaultPieceIndex);
                for (int c = 3; c < row.Count; c++)
                {
                    if (!string.IsNullOrWhiteSpace(row[c]))
                    {
                        node.AddChildSlot(row[c].Trim());
                    }
                }
                result.AddNode(node);
            }
            return result;
        }
    }
}
