/*
 * Builds a PxelCharacterDataSet from two CSV files: one describes the drawable pieces and the
 * other describes the skeleton slots. Both loaders read row 0 as headers and record the column
 * index of each header they recognise. They then turn every later row that has a non-blank name
 * into an entry. A missing optional column keeps the index -1, and the field it feeds is skipped
 * for every row.
 */
using SEngine.FileInOut;
using System;
using TorlaVo.PixelCharacter.Skeleton;
using TorlaVo.PixelCharacter.Pieces;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;


namespace TorlaVo.PixelCharacter
{
    public class PixelCharacterLoader
    {

        /// <summary>
        /// The piece file and the skeleton file are loaded separately, and neither load reads the
        /// other's result.
        /// </summary>
        public static PxelCharacterDataSet LoadThisPixelCharacter(string PieceDataCSVFileName, string Skeleton_csvFileName)
        {
            PxelCharacterDataSet ReturnCharacter = new PxelCharacterDataSet();

            ReturnCharacter.piecedata = LoadCharacterPieceData(PieceDataCSVFileName);
            ReturnCharacter.skeleton = LoadSkeletonPieceData(Skeleton_csvFileName);

            return ReturnCharacter;
        }

        public static PC_PieceData LoadCharacterPieceData(string PieceDataCSVFileName)
        {
            CSVFileReader PieceData = new CSVFileReader();
            PieceData.Read(PieceDataCSVFileName);
            
            PC_PieceData ReturnValue = new PC_PieceData();
            ReturnValue.FileName = PieceDataCSVFileName;
            
            // Column indexes found from the header row; -1 marks a column the file does not have.
            int RefnameID = -1;
            int Skeletonpart = -1;
            int BaseRect = -1;
            int WalkRect = -1;
            int WalkFrames = -1;
            int ExtraAnimations = -1;
            int SpeechOrigin = -1;
            int TextureID = -1;
            int CharacterIndexSet = -1;
            int TintSet = -1;
            int RandomWeight = -1;
            int FlightDetails = -1;
            int DoNotBlockSocket = -1;
            int AllowDuplicates = -1;
            int TwitchIdle = -1;
            int PieceIsNull = -1;
            int OnlyOneOfThese = -1;
            // Header names must match exactly, case included. If two columns share a name, the
            // later one wins, because its index overwrites the earlier one.
            for (int i = 0; i < PieceData.GetColumnCount(); i++)
			{
                if      (PieceData.GetCell(0,i) == "RefName")              { RefnameID = i;    }
                else if (PieceData.GetCell(0,i) == "SkeletonPart")         { Skeletonpart = i; }
                else if (PieceData.GetCell(0,i) == "BaseRect")             { BaseRect = i;     }
                else if (PieceData.GetCell(0,i) == "WalkRect")             { WalkRect = i;     }
                else if (PieceData.GetCell(0,i) == "WalkFrames")           { WalkFrames = i;   }
                else if (PieceData.GetCell(0,i) == "ExtraAnim")            { ExtraAnimations = i; }
                else if (PieceData.GetCell(0,i) == "MouthOrigin")          { SpeechOrigin = i; }
                else if (PieceData.GetCell(0,i) == "TextureIndex")         { TextureID = i;    }
                else if (PieceData.GetCell(0,i) == "CharacterSet")         { CharacterIndexSet = i;    }
                else if (PieceData.GetCell(0,i) == "TintSet")              { TintSet = i;      }
                else if (PieceData.GetCell(0,i) == "RandomWeight")         { RandomWeight = i; }
                else if (PieceData.GetCell(0,i) == "Flight_OverridesSkeleton") { FlightDetails = i; }
                else if (PieceData.GetCell(0, i) == "DoNotBlockSocket")    { DoNotBlockSocket = i; }
                else if (PieceData.GetCell(0, i) == "AllowDuplicatesOnSameBone")    { AllowDuplicates = i; }
                else if (PieceData.GetCell(0, i) == "TwitchIdle")           { TwitchIdle = i; }
                else if (PieceData.GetCell(0, i) == "PieceIsNull")          { PieceIsNull = i; }
                else if (PieceData.GetCell(0, i) == "OnlyOneOfThese")       { OnlyOneOfThese = i; }
            }

            // Data starts at row 1, below the header. RefName and BaseRect are read without a -1
            // check, so the file is expected to contain both columns.
            for (int i = 1; i < PieceData.GetRowCount(); i++)
            {
                if (PieceData.GetCell(i, RefnameID).IsNullOrWhiteSpace() == false )
                {
                    // Rows with a blank RefName are skipped, yet the index given here is still i -
                    // 1. It is therefore the row's position among all data rows, skipped ones
                    // included.
                    PC_PieceEntry PieceEntry = new PC_PieceEntry(PieceData.GetCell(i, BaseRect).GetStringToRectangle(),(i-1));
                    PieceEntry.RefName = PieceData.GetCell(i, RefnameID);

                    if (Skeletonpart > -1)
                    {
                        PieceEntry.SkeletonPart = PieceData.GetCell(i,Skeletonpart);
                    }

                    if (WalkFrames > -1)
                    {
                        // The walk strip defaults to the base rectangle and is replaced only by a
                        // non-blank WalkRect cell. With a blank WalkRect and WalkFrames "4",
                        // SetUpWalk receives BaseRect and 4.
                        Rectangle WalkRectangle = PieceEntry.BaseRect;

                        if (WalkRect > -1 && PieceData.GetCell(i, WalkRect).IsNullOrWhiteSpace() == false)
                        {
                            WalkRectangle = PieceData.GetCell(i, WalkRect).GetStringToRectangle();
                        }

                        // An empty frame cell means no walk animation; a non-empty cell must
                        // convert to an integer.
                        if (PieceData.GetCell(i, WalkFrames).Length > 0)
                        {
                            PieceEntry.SetUpWalk(WalkRectangle, Convert.ToInt32( PieceData.GetCell(i, WalkFrames) ) );
                        }             
                    }

                    if (ExtraAnimations > -1 )
                    {
                        // Passed on exactly as read, blank or not.
                        PieceEntry.AddExtraAnimations(PieceData.GetCell(i, ExtraAnimations));
                    }

                    if (TextureID > -1 && PieceData.GetCell(i, TextureID).IsNullOrWhiteSpace() == false)
                    {
                        PieceEntry.SetTextureIndex(PieceData.GetCell(i, TextureID));
                        
                    }

                    // The mouth origin, character set and tint set are copied whenever their
                    // columns exist, even when the cell is blank.
                    if (SpeechOrigin > -1)
                    {
                        PieceEntry.SetSpeech(PieceData.GetCell(i, SpeechOrigin));
                    }

                    if (CharacterIndexSet > -1)
                    {
                        PieceEntry.CharacterSet = PieceData.GetCell(i, CharacterIndexSet);
                    }

                    if (TintSet > -1)
                    {
                        PieceEntry.TintSet = PieceData.GetCell(i, TintSet);
                    }

                    // Only a non-blank weight is converted, and it must be an integer; otherwise
                    // the entry keeps its own default.
                    if (RandomWeight > -1 && PieceData.GetCell(i,RandomWeight).IsNullOrWhiteSpace() == false)
                    {
                        PieceEntry.RandomWeight = Convert.ToInt32 (PieceData.GetCell(i, RandomWeight) );
                    }

                    if (FlightDetails > -1)
                    {
                        // A flight object is built and deserialized for every row whenever the
                        // column exists, blank cells included.
                        PC_FlightData d = new PC_FlightData();
                        d.DeserializeFlightString(PieceData.GetCell(i, FlightDetails));
                        PieceEntry.SetFlight(d);
                    }

                    if (PieceIsNull > -1)
                    {
                        // Only the exact text "T" counts as true here, whereas AllowDuplicates and
                        // DoNotBlockSocket below accept any value that starts with 'T', such as
                        // "True".
                        PieceEntry.PieceIsNull = PieceData.GetCell(i, PieceIsNull) == "T";
                    }

                    if (OnlyOneOfThese > -1)
                    {
                        PieceEntry.OnlyOneOfThese = PieceData.GetCell(i, OnlyOneOfThese) == "T";
                    }

                    if (AllowDuplicates > -1)
                    {
                        // These two flags are only ever set to true by the loader; any other value
                        // leaves the entry's default in place.
                        if (PieceData.GetCell(i, AllowDuplicates).Length > 0)
                        {
                            if (PieceData.GetCell(i, AllowDuplicates)[0] == 'T')
                            {
                                PieceEntry.AllowDuplicates = true;
                            }
                        }
                    }

                    if (DoNotBlockSocket > -1)
                    {
                        if (PieceData.GetCell(i, DoNotBlockSocket).Length > 0)
                        {
                            if (PieceData.GetCell(i, DoNotBlockSocket)[0] == 'T')
                            {
                                PieceEntry.DoNotBlockSocket = true;
                            }
                        }
                    }

                    if (TwitchIdle > -1)
                    {
                        if (PieceData.GetCell(i, TwitchIdle).Length > 0)
                        {
                            // Any non-empty twitch cell is handed to the entry unchanged.
                            PieceEntry.SetUpTwitch(PieceData.GetCell(i, TwitchIdle));
                        }
                    }

                    // Each accepted row becomes one entry.
                    ReturnValue.AddPieceEntry(PieceEntry);
                }
                     
            }



            return ReturnValue;
        }

        /// <summary>
        /// Uses the same header-then-rows scheme as the piece loader, applied to the skeleton file.
        /// </summary>
        public static PC_SkeletonData LoadSkeletonPieceData(string Skeleton_csvFileName)
        {
            CSVFileReader SkeletonData = new CSVFileReader();
            SkeletonData.Read(Skeleton_csvFileName);

            int RefNameID = -1;
            int RootID = -1;
            int RootWeight = -1;
            int CanGrow = -1;
            int FlightData = -1;
            int OnlyOneOfThese = -1;
            int AnimationSpeedMultiplier = -1;
            PC_SkeletonData ReturnValue = new PC_SkeletonData();
            ReturnValue.FileName = Skeleton_csvFileName;
            for (int i = 0; i < SkeletonData.GetColumnCount(); i++)
            {
                if      (SkeletonData.GetCell(0,i) == "SkeletonPieceName") { RefNameID = i; }
                else if (SkeletonData.GetCell(0,i) == "Root") { RootID = i; }
                else if (SkeletonData.GetCell(0,i) == "RootWeight") { RootWeight = i; }
                else if (SkeletonData.GetCell(0,i) == "CanGrowInTo") { CanGrow = i; }
                else if (SkeletonData.GetCell(0,i) == "Flight") { FlightData = i; }
                else if (SkeletonData.GetCell(0, i) == "OnlyOneOfThese") { OnlyOneOfThese = i; }
                else if (SkeletonData.GetCell(0, i) == "AnimationSpeedX100") { AnimationSpeedMultiplier = i; }
            }
            // Root, RootWeight and CanGrowInTo are read without a -1 check, so those columns must
            // exist. OnlyOneOfThese, Flight and AnimationSpeedX100 are optional.
            for (int i = 1; i < SkeletonData.GetRowCount(); i++)
            {
                if (SkeletonData.GetCell(i,RefNameID).IsNullOrWhiteSpace() == false)
                {
                    PC_SkeletonEntry is_SkelletonEntryHolder = new PC_SkeletonEntry();

                    is_SkelletonEntryHolder.SkeletonPieceName = SkeletonData.GetCell(i, RefNameID);
                    // Root is true only for the exact text "T".
                    is_SkelletonEntryHolder.Root = SkeletonData.GetCell(i, RootID) == "T";
                    if (OnlyOneOfThese > -1)
                    {
                        is_SkelletonEntryHolder.OnlyOneOfThese = SkeletonData.GetCell(i, OnlyOneOfThese) == "T";
                    }
                    // RootWeight must be an integer when the cell is filled in.
                    if (SkeletonData.GetCell(i, RootWeight).IsNullOrWhiteSpace() == false)
                    {
                        is_SkelletonEntryHolder.RootWeight = Convert.ToInt32(SkeletonData.GetCell(i, RootWeight));
                    }
                    if (AnimationSpeedMultiplier > -1)
                    {
                        if (SkeletonData.GetCell(i, AnimationSpeedMultiplier).IsNullOrWhiteSpace() == false)
                        {
                            // The column stores the speed times 100 as a whole number, so 150
                            // becomes 1.5 and 75 becomes 0.75. A fractional value such as "1.5"
                            // fails to convert.
                            is_SkelletonEntryHolder.MasterAnimationSpeed = Convert.ToInt32(SkeletonData.GetCell(i, AnimationSpeedMultiplier));
                            is_SkelletonEntryHolder.MasterAnimationSpeed *= 0.01f;
                        }
                    }
                    string Grow = SkeletonData.GetCell(i, CanGrow);
                    // The row index is passed along with the raw CanGrowInTo text.
                    is_SkelletonEntryHolder.SetGrowIntoThese(Grow, i);
                    if (FlightData > -1)
                    {
                        // Flight data is set only for a non-empty cell, unlike the piece loader,
                        // which deserializes a flight object for every row.
                        if (string.IsNullOrEmpty(SkeletonData.GetCell(i, FlightData)) == false)
                        {
                            is_SkelletonEntryHolder.SetFlight(SkeletonData.GetCell(i, FlightData));
                        }
                    }
                    ReturnValue.AddSkeletonEntry(is_SkelletonEntryHolder);
                }
            }
            return ReturnValue;
        }







    }
}
