/*
 * Describes the bones of a generated skeleton and how each bone's children are picked at random.
 * SetGrowIntoThese splits a bone's growth string into groups of candidate child names with
 * optional weights; each group becomes a child holder, and GetChildrenNames rolls one child per
 * holder, skipping holders that yield NONE. Flying bones also parse a flight string into height,
 * speed and multiplier values, each with an optional upper bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;


namespace TorlaVo.PixelCharacter.Skeleton
{
    public class PC_FlightData
    {
        private enum FlightDe
        {
            Height,
            Speed,
            XMult,
            YMult,
            None
        }

        public float Speed;
        public float SpeedMax;

        public int HeightToAddToDrawOrigin;
        public int HeightToAddToDrawOriginMax;

        public int XMultiplier;
        public int YMultiplier;

        public int XMultiplierMax;
        public int YMultiplierMax;

        /// <summary>
        /// Values are comma-separated in the order height, speed, X multiplier, Y multiplier; a '#'
        /// after a value keeps the same field so the next value fills its Max. Example: "4#8, 2, 1,
        /// 1" sets height 4, height max 8, speed 2 and both multipliers to 1.
        /// </summary>
        public void DeserializeFlightString(string FlightString)
        {
            FlightDe flight_Deserailizationstate = FlightDe.Height;
            string WorkString = "";
            for (int i = 0; i < FlightString.Length; i++)
            {
                char thishcar = FlightString[i];
                if (thishcar == ',' || FlightString[i] == '#')
                {
                    SetValue(ref flight_Deserailizationstate, ref WorkString, FlightString[i] == '#');
                }
                else if (FlightString[i] != ' ')
                {
                    WorkString += FlightString[i];
                }
            }

            // Flushes the last value, since it has no trailing separator.
            SetValue(ref flight_Deserailizationstate, ref WorkString, false);
        }

        private void SetValue(ref FlightDe flight_Deserailizationstate, ref string WorkString, bool IsUpperValue)
        {
            if (false == SEngine.TextFunctions.IsNullOrWhiteSpace(WorkString))
            {
                switch (flight_Deserailizationstate)
                {
                    case FlightDe.Height:
                        // Lower or upper is decided by the lower field still being 0, not by the
                        // '#': with "0#5" the 5 lands in HeightToAddToDrawOrigin and
                        // HeightToAddToDrawOriginMax stays 0. The speed and multiplier cases below
                        // follow the same rule.
                        if (HeightToAddToDrawOrigin == 0)
                        {
                            HeightToAddToDrawOrigin = Convert.ToInt32(WorkString);
                        }
                        else
                        {
                            HeightToAddToDrawOriginMax = Convert.ToInt32(WorkString);
                        }

                        if (!IsUpperValue)
                        {
                            flight_Deserailizationstate = FlightDe.Speed;
                        }
                        break;
                    case FlightDe.Speed:
                        if (Speed == 0)
                        {
                            // Parsed as a float, so fractional speeds in the string are
                            // accepted.
                            Speed = Convert.ToSingle(WorkString);
                        }
                        else
                        {
                            SpeedMax = Convert.ToSingle(WorkString);
                        }

                        if (!IsUpperValue)
                        {
                            flight_Deserailizationstate = FlightDe.XMult;
                        }
                        break;
                    case FlightDe.XMult:
                        if (XMultiplier == 0)
                        {
                            XMultiplier = Convert.ToInt32(WorkString);
                        }
                        else
                        {
                            XMultiplierMax = Convert.ToInt32(WorkString);
                        }

                        if (!IsUpperValue)
                        {
                            flight_Deserailizationstate = FlightDe.YMult;
                        }
                        break;
                    case FlightDe.YMult:
                        if (YMultiplier == 0)
                        {
                            YMultiplier = Convert.ToInt32(WorkString);
                        }
                        else
                        {
                            YMultiplierMax = Convert.ToInt32(WorkString);
                        }

                        if (!IsUpperValue)
                        {
                            // After the Y multiplier the state is None, which no case handles, so
                            // any further values are dropped.
                            flight_Deserailizationstate = FlightDe.None;
                        }
                        break;
                }

                WorkString = "";
            }
        }

    }

    public class PC_SkeletonChildHolder
    {
        public List<PC_SkeletonGrowthData> CanGrowInToThesePieces;

        private int TotalWeight;
        private int TotalNumberOfEvenPieces;

        public PC_SkeletonChildHolder(List<PC_SkeletonGrowthData> _CanGrowInToThesePieces)
        {

            CanGrowInToThesePieces = _CanGrowInToThesePieces;
            TotalWeight = -100;     //this will ensure that we attempt to figure to count total weight, then we'll add it to this negative number, so to trigger again we have to do another one
        }

        /// <summary>
        /// Totals are worked out once, on the first call, with -100 as the not-yet-counted marker.
        /// Example with three candidates, two at -1 and one at weight 5: a roll of 0..2 below 2
        /// returns the matching even piece, and a roll of 2 moves to the weighted draw, where every
        /// roll 0..4 returns the weight-5 piece.
        /// </summary>
        public string GetChild(Random Rnd)
        {
            if (TotalWeight < -1)
            {
                TotalWeight = 0;
                for (int i = 0; i < CanGrowInToThesePieces.Count; i++)
                {
                    if (CanGrowInToThesePieces[i].Weight == -1)
                    {
                        TotalNumberOfEvenPieces++;
                    }
                    else
                    {
                        TotalWeight += CanGrowInToThesePieces[i].Weight;
                    }
                }
            }

            if (TotalNumberOfEvenPieces > 0)
            {
                int TryToGetEvenWeight = Rnd.Next(0, CanGrowInToThesePieces.Count);
                if (TryToGetEvenWeight < TotalNumberOfEvenPieces)
                {
                    for (int i = 0; i < CanGrowInToThesePieces.Count; i++)
                    {
                        if (CanGrowInToThesePieces[i].Weight == -1)
                        {
                            TryToGetEvenWeight--;
                            if (TryToGetEvenWeight < 0)
                            {
                                return CanGrowInToThesePieces[i].SkeletonPieceName;
                            }
                        }
                    }
                }
            }

            int TotalGetToChoose = Rnd.Next(0, TotalWeight);
            for (int i = 0; i < CanGrowInToThesePieces.Count; i++)
            {
                if (CanGrowInToThesePieces[i].Weight != -1)
                {
                    TotalGetToChoose -= CanGrowInToThesePieces[i].Weight;
                    if (TotalGetToChoose < 0)
                    {
                        return CanGrowInToThesePieces[i].SkeletonPieceName;
                    }
                }
            }

            // Returned when the weighted draw finds nothing, for example in an empty group or one
            // whose weighted candidates all weigh 0; GetChildrenNames treats this name as no
            // child.
            return "NONE";
        }
    }



    public class PC_SkeletonEntry
    {
        public string SkeletonPieceName;
        public bool Root;
        public int RootWeight; //this is to help root get random bones with different weights applied.  If this is negative, we'll assume all root bones that are negative are equally weighted and such

        public List<PC_SkeletonChildHolder> SkeletonChildHolders; //basically what this holds are options which will only be applied to certain
        
        public bool Flies;
        public PC_FlightData flightdata; //can be null if not needed.

        public bool OnlyOneOfThese;
        
        public float MasterAnimationSpeed = -1; //if animation file is labled as master, then it will set this value so we can speed up the walk cycle and such without having to detect logic similar 

        public PC_SkeletonEntry()
        {
            RootWeight = -1;
            SkeletonChildHolders = new List<PC_SkeletonChildHolder>();
        }

        /// <summary>
        /// Rolls every holder once, in order, so the result has at most one name per holder and can
        /// repeat a name that two holders both pick.
        /// </summary>
        public List<string> GetChildrenNames(Random Rnd)
        {
            List<string> SkeletonEntries = new List<string>();
            for (int i = 0; i < SkeletonChildHolders.Count; i++)
            {
                var morechild_NAME = SkeletonChildHolders[i].GetChild(Rnd);
                if (morechild_NAME != "NONE")
                {
                    SkeletonEntries.Add(morechild_NAME);
                }
            }

            return SkeletonEntries;
        }

        /// <summary>
        /// Replaces any earlier flight data with a newly parsed one and marks the bone as flying.
        /// </summary>
        public void SetFlight(string Flight)
        {
            flightdata = new PC_FlightData();
            flightdata.DeserializeFlightString(Flight);
            Flies = true;
        }

        /// <summary>
        /// Parses text like "Arm:3,Claw+Tail", where ',' separates alternatives in one group, ':'
        /// puts a weight after a name and '+' closes a group; this example gives one holder with
        /// Arm at weight 3 and Claw at -1, and a second holder with only Tail.
        /// </summary>
        public void SetGrowIntoThese(string FullList, int LineNumber)
        {
            if (FullList == "")
            {
                return;
            }

            bool DoingNumber = false;

            string WorkString = "";

            List<PC_SkeletonGrowthData> CanGrowInToThesePieces = new List<PC_SkeletonGrowthData>();
            PC_SkeletonGrowthData growthdata = new PC_SkeletonGrowthData();
            for (int i = 0; i < FullList.Length; i++)
            {
                if (FullList[i] == ',' || FullList[i] == ':' || FullList[i] == '+')
                {
                    SetEntry(FullList[i], ref WorkString, ref DoingNumber, ref growthdata, ref CanGrowInToThesePieces, LineNumber);
                }
                else if (FullList[i]=='#')
                {
                    // A '#' makes the current candidate NONE, a slot that adds no child when
                    // rolled; "Horn:1,#:3" gives a horn one time in four.
                    WorkString = "NONE";
                }
                else if (FullList[i] != ' ')
                {
                    WorkString += FullList[i];
                }
            }

            // Closes the last candidate and group, since the list need not end with '+'.
            if (false == SEngine.TextFunctions.IsNullOrWhiteSpace(WorkString) || !string.IsNullOrEmpty(growthdata.SkeletonPieceName))
            {
                SetEntry('+', ref WorkString, ref DoingNumber, ref growthdata, ref CanGrowInToThesePieces, LineNumber);
            }
        }

        /// <summary>
        /// Stores the collected text as the weight after a ':' and as the name otherwise, then acts
        /// on the separator: ',' and '+' finish the candidate, '+' also closes the group, and ':'
        /// makes the next field a weight.
        /// </summary>
        private void SetEntry(char Character, ref string Workstring, ref bool DoingNumber, ref PC_SkeletonGrowthData growthdata, ref List<PC_SkeletonGrowthData> CanGrowInToThesePieces, int LineNumber)
        {
            if (DoingNumber)
            {
                growthdata.Weight = Convert.ToInt32(Workstring);
            }
            else
            {
                growthdata.SkeletonPieceName = Workstring;
            }

            if (Character == '+' || Character == ',')
            {
                CanGrowInToThesePieces.Add(growthdata);
                growthdata = new PC_SkeletonGrowthData();
            }

            if (Character == '+')
            {
                PC_SkeletonChildHolder Holder1 = new PC_SkeletonChildHolder(CanGrowInToThesePieces);
                // A new list is needed because the holder keeps a reference to the old one, not a
                // copy.
                CanGrowInToThesePieces = new List<PC_SkeletonGrowthData>();
                SkeletonChildHolders.Add(Holder1);
            }

            DoingNumber = false;
            if (Character == ':')
            {
                DoingNumber = true;
            }

            Workstring = "";
        }
    }

    /// <summary>
    /// One candidate child; Weight stays -1 unless a ':' weight is given, which places it in its
    /// holder's equal-chance pool.
    /// </summary>
    public class PC_SkeletonGrowthData
    {
        public string SkeletonPieceName;
        public int Weight;

        public PC_SkeletonGrowthData()
        {
            Weight = -1;
        }
    }
}
