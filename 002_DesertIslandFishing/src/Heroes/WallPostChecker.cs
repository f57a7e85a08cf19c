/*
 * Decides, for one hero, whether to append one more wall post to that hero's status, based on how
 * many posts it already has and the player's total catches. A switch on the hero picks a tiered
 * rule and sets a single flag. After the switch, a post is added only if that flag is set and the
 * list is below the cap from PostData.GetMaxPosts. Each call adds at most one post, so reaching a
 * higher count takes repeated calls. Heroes absent from the switch never gain posts here.
 */
using System;
using System.Linq;


using DesertIslandFishing.Post_Data;

namespace DesertIslandFishing.Heroes
{
    /// <summary>
    /// Checks wallpost completion for each hero using hard numbers: a first post straight away,
    /// then further posts as the total number of catches grows.
    /// </summary>
    class WallPostChecker
    {
        internal static void CheckWallPosts(Hero_Or_FriendName hero,PlayerDir.HeroStatus herostatus,long TotalCatches)
        {

            // Cap on posts for this hero. The final check adds a post only while Count is below
            // it, so a cap of 0 blocks every post.
            int AmountTheRowCanHold = PostData.GetMaxPosts(hero);
            int AmountInTheRow = herostatus.WallPosts.Count;
            // Offset subtracted from TotalCatches in the later tiers only. TotalCatches is a
            // by-value copy, so the subtraction stays local to this call.
            int AmountAlreadyHandwavedAsUnlimited = 80;

            bool AddOne = false;

            switch (hero)
            {
                case Hero_Or_FriendName.AlexSelkirk:
										// Rules shared by this hero and the next five: with no
										// post yet, one is added at once. With 1 to 3 posts,
										// TotalCatches / 20 must exceed Count + 1; for example,
										// Count 1 needs 60 catches (60 / 20 = 3 > 2) and Count 3
										// needs 100.
										if (AmountInTheRow < 1)                         //1 straight compelte
                    {
                        AddOne = true;
                    }
                    else if (AmountInTheRow < 4)                       //Slow 'catchSection2 (easier)
                    {
                        if (TotalCatches/20 > AmountInTheRow + 1)
                        {
                            AddOne = true;
                        }
                    }
                    else
                    {
                        TotalCatches -= AmountAlreadyHandwavedAsUnlimited;

                        // From 4 posts on, (TotalCatches - 80) / 57 must exceed Count, so Count 4
                        // needs 365 catches (285 / 57 = 5 > 4). Integer division truncates toward
                        // zero, so totals under 80 give 0 or -1 and never pass.
                        if (TotalCatches / 57 > AmountInTheRow)
                        {
                            AddOne = true;
                        }
                    }
                    break;
                case Hero_Or_FriendName.CoralPerson:                   //Slow 'catchSection2 (harder)
                    if (AmountInTheRow < 1)
                    {
                        AddOne = true;
                    }
                    else if (AmountInTheRow < 4)                       //Slow 'catchSection2 (easier)
                    {
                        if (TotalCatches / 20 > AmountInTheRow + 1)
                        {
                            AddOne = true;
                        }
                    }
                    else
                    {
                        TotalCatches -= AmountAlreadyHandwavedAsUnlimited;

                        // This hero and ArcticGuy divide by 36 instead of 57 in the late tier, so
                        // Count 4 is reached at 80 + 5 * 36 = 260 catches.
                        if (TotalCatches / 36 > AmountInTheRow)
                        {
                            AddOne = true;
                        }
                    }
                    break;
                case Hero_Or_FriendName.ArcticGuy:
										if (AmountInTheRow < 1)                        //1 straight completee
                    {
                        AddOne = true;
                    }
                    else if (AmountInTheRow < 4)                      //Slow 'catchSection2 (easier)
                    {
                        if (TotalCatches / 20 > AmountInTheRow + 1)
                        {
                            AddOne = true;
                        }
                    }
                    else
                    {
                        TotalCatches -= AmountAlreadyHandwavedAsUnlimited;

                        if (TotalCatches / 36 > AmountInTheRow)
                        {
                            AddOne = true;
                        }
                    }
                    break;
                case Hero_Or_FriendName.Teata:
										if (AmountInTheRow < 1)                           //1 straight compelte
                    {
                        AddOne = true;
                    }
                    else if (AmountInTheRow < 4)                      //Slow 'catchSection2 (easier)
                    {
                        if (TotalCatches / 20 > AmountInTheRow + 1)
                        {
                            AddOne = true;
                        }
                    }
                    else
                    {
                        TotalCatches -= AmountAlreadyHandwavedAsUnlimited;

                        if (TotalCatches / 57 > AmountInTheRow)
                        {
                            AddOne = true;
                        }
                    }
                    break;
                case Hero_Or_FriendName.Wizard:
										if (AmountInTheRow < 1)                         //1 straight compelte
                    {
                        AddOne = true;
                    }
                    else if (AmountInTheRow < 4)                       //Slow 'catchSection2 (easier)
                    {
                        if (TotalCatches / 20 > AmountInTheRow + 1)
                        {
                            AddOne = true;
                        }
                    }
                    else
                    {
                        TotalCatches -= AmountAlreadyHandwavedAsUnlimited;

                        if (TotalCatches / 57 > AmountInTheRow)
                        {
                            AddOne = true;
                        }
                    }
                    break;
                case Hero_Or_FriendName.VikingPerson:
										if (AmountInTheRow < 1)                      //1 straight compelte
                    {
                        AddOne = true;
                    }
                    else if (AmountInTheRow < 4)                       //Slow 'catchSection2 (easier)
                    {
                        if (TotalCatches / 20 > AmountInTheRow + 1)
                        {
                            AddOne = true;
                        }
                    }
                    else
                    {
                        TotalCatches -= AmountAlreadyHandwavedAsUnlimited;

                        if (TotalCatches / 57 > AmountInTheRow)
                        {
                            AddOne = true;
                        }
                    }
                    break;
                case Hero_Or_FriendName.TreasureHunter:              // 1 straight complete. Slow 'catchSection1 (easier)
										// There are no tiers here: after the first post,
										// TotalCatches / 12 must exceed Count + 1 at every count,
										// so Count 1 needs 36 catches and Count 2 needs 48.
										if (AmountInTheRow < 1)
                    {
                        AddOne = true;
                    }
                    else if (TotalCatches / 12 > AmountInTheRow + 1)
                    {
                        AddOne = true;
                    }
                    break;
                case Hero_Or_FriendName.Eric:                         //1 straight complete.
										if (AmountInTheRow < 1)
                    {
                        AddOne = true;
                    }
                    else if (AmountInTheRow < 3)                       //Slow 'catchSection2 (easier)
                    {
                        // Eric's early tier covers only 1 and 2 posts and compares with Count
                        // itself, not Count + 1: Count 1 needs 24 catches and Count 2 needs 36.
                        if (TotalCatches / 12 > AmountInTheRow)
                        {
                            AddOne = true;
                        }
                    }
                    else
                    {
                        TotalCatches -= AmountAlreadyHandwavedAsUnlimited;

                        // From 3 posts on, (TotalCatches - 80) / 40 must exceed Count, so Count 3
                        // needs 80 + 4 * 40 = 240 catches.
                        if (TotalCatches / 40 > AmountInTheRow)
                        {
                            AddOne = true;
                        }
                    }
                    break;
            }//END SWITCH

            if (AddOne == true)                                   
            {
                // Count <= cap - 1 is the same as Count < cap, so a list at or over the cap is
                // left as is even when AddOne is set.
                if (herostatus.WallPosts.Count <= AmountTheRowCanHold - 1)
                {
                    // The new post starts unread, with fakefriend left at the enum's default value
                    // because nothing here assigns it.
                    herostatus.WallPosts.Add(new PlayerDir.FakeFriendWallPost());
                }
            }
        }
    }
}
