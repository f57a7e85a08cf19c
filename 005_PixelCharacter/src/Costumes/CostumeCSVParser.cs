using Microsoft.Xna.Framework;
using SEngine.FileInOut;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelCharacter.Costumes
{
    /// <summary>
    /// Used To Create Costumes From CSV, same as Skeleton Data
    /// </summary>
    public class CostumeCSVParser
    {
        /// <summary>
        /// Row 0 is skipped as a header. Each row needs at least 9 columns: name, four source-rect
        /// integers, height, offset, anim frames, and skeleton node tag.
        /// </summary>
        public static CostumeData ParseCSVData(CSVFileReader _reader, SkeletonData _skeletonData)
        {
            CostumeData result = new CostumeData();
            for (int i = 1; i < _reader.GetRowCount(); i++)
            {
                List<string> messyCsvData;
                _reader.GetRow(i, out messyCsvData);

                //Trim Skeleton Tag
                string targetNodeSkeletonData = messyCsvData[8].Trim();


                //Get The Skeleton Node that corresponds to it
                SkeletonNode correspondingSkeletonNode = _skeletonData.GetNode(targetNodeSkeletonData);

                //A rectangle that encloses the source of the costume piece
                Rectangle sourceRect = new Rectangle(Convert.ToInt32(messyCsvData[1])
                    , Convert.ToInt32(messyCsvData[2]), Convert.ToInt32(messyCsvData[3]), Convert.ToInt32(messyCsvData[4]));

                //The height of the peice
                float heightInCharacter = float.Parse(messyCsvData[5]);

                //The skeleton Node offset (So, for example, if you're trying to make the Left Eyepatch only draw itself a little bit off from the point of the hand it's attached to)
                //To do this we parse the entry into a float (there's a bit of a weird conversion that goes on here because I'm not sure entering a float in as plain text was successful on the CSV parser)
                float SkeletonNodeOffset = 0;
                // Reads the offset digit by digit, with a '-' anywhere making it negative. For
                // "-1.25" the whole part 1 is followed by 25 × 0.1², giving -1.25. A parse failure
                // leaves the value parsed so far.
                if (!string.IsNullOrEmpty(messyCsvData[6]))
                {
                    string s = messyCsvData[6];
                    float negativeMult = 1;
                    int SBRef = 0;
                    int goThroughLength = 0;
                    bool hasDecimal = true;
                    string s1 = "";
                    try
                    {

                        for (int j = 0; j < s.Length; j++)
                        {
                            if (s[j] == '-')
                            {
                                negativeMult = -1; continue;
                            }
                            if (s[j] == '.')
                            {
                                // A second '.' replaces the whole part with the digits read since
                                // the first one.
                                SkeletonNodeOffset = float.Parse(s1);
                                hasDecimal = false;
                                s1 = "";
                                continue;
                            }

                            s1 += s[j];
                        }
                        if (s1.Length > 0)
                        {
                            if (hasDecimal)
                            {
                                SkeletonNodeOffset = float.Parse(s1);
                            }
                            else
                            {
                                // The decimal part is scaled by its digit count, so "1.05" gives 1
                                // plus 5 × 0.01, which is 1.05.
                                SkeletonNodeOffset += (float.Parse(s1) * (float)Math.Pow(0.1, s1.Length));
                            }

                        }

                        SkeletonNodeOffset *= negativeMult;

                    }
                    catch { }
                }
                //The amount of animation frames per peice (So parts of the costume that are animating according to their skeletonnode
                string _animFrames = messyCsvData[7];
                int animFrames = 0;

                //First check if a skeleton node exists. If not, then animFrames is 0;
                if (correspondingSkeletonNode != null)
                {

                    if (_animFrames != "")
                    {
                        animFrames = Convert.ToInt32(_animFrames);
                    }
                    else
                    {
                        animFrames = correspondingSkeletonNode.animFrames;
                    }
                }


                //Create The honkin piece and add it to the data file

                result.AddPiece(new CostumePiece(messyCsvData[0], targetNodeSkeletonData, sourceRect, new Vector2(SkeletonNodeOffset, heightInCharacter), animFrames));

            }

            return result;
        }
    }
}
