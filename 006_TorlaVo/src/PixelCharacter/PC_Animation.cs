using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace TorlaVo.PixelCharacter
{
    /// <summary>
    /// One named sprite-sheet animation on a piece: its first frame rectangle, frame count, row
    /// wrap, timing options and an optional texture of its own.
    /// </summary>
    public class PC_AnimationEntry
    {
        public ScaledAnimationType scaledanimationtype;
        public bool IsMasterForAnimationTimer;
        public string AnimationName;
        public Rectangle StartingRectangle;
        private int FrameCount;
        public bool WillTimeScaleWithMaster;
        public float MinFrameRate;
        public float MaxFrameRate;
        public bool StartOnRandomFrame;
        public int NumberOfFramesOnFirstRow;

        public bool UsingCustomTexture;
        public int TextureIndex;
        public Texture2D Ref_TextureForThisAnimation;

        public PC_AnimationEntry()
        {
            // -1 means the entry draws from the piece's default texture until SetAltTexture gives
            // it one of its own.
            TextureIndex = -1;
            UsingCustomTexture = false;
            scaledanimationtype = ScaledAnimationType.StandAlone_FrameRateSynchToMaster;
            // -1 frame rates are handed to the animation controller unchanged when no rate was
            // given.
            MinFrameRate = -1f;
            MaxFrameRate = -1f;
            NumberOfFramesOnFirstRow = 0;
        }

        public void SetAltTexture(int _TextureIndex)
        {
            TextureIndex = _TextureIndex;
            UsingCustomTexture = true;
        }

        /// <summary>
        /// Only entries with their own texture read the list, and TextureIndex must then be a valid
        /// index into it.
        /// </summary>
        public void SetTextureReference(List<Texture2D> textures)
        {
            if(UsingCustomTexture)
            {
                Ref_TextureForThisAnimation = textures[TextureIndex];
            }
        }

        public void SetFrameCount(int Frames)
        {
            // A strip that fits the texture width keeps NumberOfFramesOnFirstRow at 0, which
            // SetThisAnimation reads as a single-row animation.
            NumberOfFramesOnFirstRow = 0; // There are no frames on the first row. ALL of them will be on the first. (but, see below).

            FrameCount = Frames;
            // Each frame is counted as its width plus one spacing pixel. Example: with a width of
            // 512, 20 frames of width 24 need 20*25 = 500, which is not above 511, so they stay on
            // one row.
            if(FrameCount * (StartingRectangle.Width + 1) > PixonaFlags.DefaultTextureWidth-1)//The +1 and the -1 are to make sure that you can fit the last? I think only works when numbers it seems. whatever
            {
                //logically ignored, being TWO rows will ALWAYS have your starting rectange on that second row, so this is for valid logical statements
                NumberOfFramesOnFirstRow = (PixonaFlags.DefaultTextureWidth / (StartingRectangle.Width + 1)) - 1;
                // The first-row count is the frames that fit, minus one, and is raised back by one
                // when that extra frame still fits within width+1. Example: with width 512 and
                // frame width 24, 512/25 = 20, minus 1 is 19, and 20*25 = 500 <= 513, so the first
                // row holds 20 frames.
                if((NumberOfFramesOnFirstRow + 1) * (StartingRectangle.Width + 1) <= PixonaFlags.DefaultTextureWidth + 1)
                {
                    NumberOfFramesOnFirstRow++;
                }
            }
        }
        public int GetTotalAnimationFrmes()
        {
            return FrameCount;
        }
    }

    public class PC_PieceEntry
    {
        public string RefName;

        public Rectangle BaseRect;
        public string SkeletonPart;

        public bool CanTalk;
        public Vector2 MouthOrigin;

        //Tints for this piece -- You can assume that all pieces on a character should have the same tint type, and have a "cancel" in the tintset for those that don't
        public string TintSet;

        public int RandomWeight;
        //--end un animated stuff. know it.

        private int DefaultTextureIndex; //You will only need this for Non-Animated pieces, and Animated pieces that DONT have a walking animation. This provides the source texture index.
        public PieceAnimationData animationdata;

        public string CharacterSet = "";

        //Reference to the array of PieceEntry's initial creation, we use this to save which pieces are active
        public int ArrayIndex; //If it's greater than -1, it's an active index

        //Note: TODFB -- Flight Data can be actually on ANY piece, not just the root, as it basically does the arm/shoulder computing
        public bool Flies;
        public TorlaVo.PixelCharacter.Skeleton.PC_FlightData flightdata_OverridesSkelton;

        private Texture2D DefaultTexture; //For non animated pieces, this is our index for our piece source
        private bool ReferencesHaveBenSet;

        //TODFB: This is used to tell the MovingRowDraw that this piece should allow dulpicates, or should assume that it doesn't, it's meant for Profile Saving. It toggles on LOAD, not when a VLMC is ACTUALLY built
        public bool AllowDuplicates;

        //This is used IF the Server forced this piece through a Load Piece event
        public bool DoNotBlockSocket;

        public bool PieceIsNull;

        //Any list of pieces that share this boolean will only ever have only one addable toa  character
        public bool OnlyOneOfThese;

        /// <summary>
        /// The animation data is created here, so later setup calls (twitch, walk, texture strings,
        /// extra animations) need no null check, and SetUpTwitch must come after construction.
        /// </summary>
        public PC_PieceEntry(Rectangle _BaseRect, int _ArrayIndex)
        {
            ArrayIndex = _ArrayIndex;
            BaseRect = _BaseRect;
            RandomWeight = -1;
            DefaultTextureIndex = 0;
            animationdata = new PieceAnimationData(BaseRect);
        }

        public void SetUpTwitch(string _TwitchIdle) //call this OUTSIDE the constructor to make sure that the animation data is already set up
        {
            if(_TwitchIdle.Length > 0)
            {
                animationdata.SetUpTwitchIdle(_TwitchIdle);
            }
        }

        /// <summary>
        /// Textures are resolved only once per entry; later calls with another list are ignored.
        /// </summary>
        public void SetDefaultTextureReferences(List<Texture2D> textures)
        {
            if(!ReferencesHaveBenSet)
            {
                // animationdata is always created in the constructor, so this branch is the one
                // taken unless it was cleared, and the piece then draws from
                // animationdata.basetexture.
                if(animationdata != null)
                {
                    animationdata.SetTextureReferences(textures);
                }
                else
                {
                    DefaultTexture = textures[DefaultTextureIndex];
                }
                ReferencesHaveBenSet = true;
            }
        }

        public int GetDefaultTextureIndexForBaseRect()
        {
            if (animationdata != null)
            {
                return animationdata.DefaultTextureIndex;
            }
            return DefaultTextureIndex;
        }
        public Texture2D GetDefaultTextureForBaseRect()
        {
            if(animationdata != null)
            {
                return animationdata.basetexture;
            }
            return DefaultTexture;
        }

        public void SetFlight(TorlaVo.PixelCharacter.Skeleton.PC_FlightData _flightdata)
        {
            Flies = true;
            flightdata_OverridesSkelton = _flightdata;
        }
        //Speech:
        public void SetSpeech(string SpeechSetUp)
        {
            if(SEngine.TextFunctions.IsNullOrWhiteSpace(SpeechSetUp))
            {
                CanTalk = false;
                return;
            }
            CanTalk = true;
            MouthOrigin = SEngine.StringParser.GetStringToVector2RoundedNumbersOnly(SpeechSetUp);
            
        }

        /// <summary>
        /// Either a plain number (the default texture index), or a '#'-led list such as
        /// "#3#5,WALK#": the first number is the base texture and each following "number,name" pair
        /// gives that named animation its own texture.
        /// </summary>
        public void SetTextureIndex(string TextureString)
        {
            //You're trying to create a default state - basically default aniamtion attached to it (so the Base Rectangle is for another texture
            if(TextureString[0] == '#')
            {
                string MainNum = "";
                bool FirstTime = true;
                string nameforthisanimation = "";
                // Spaces are skipped; ',' closes a name, and '#' closes a number.
                for (int q = 1; q < TextureString.Length; q++)
                {
                    if(TextureString[q] == '#')
                    {
                        if(FirstTime)
                        {
                            DefaultTextureIndex = System.Convert.ToInt32(MainNum);
                            animationdata.DefaultTextureIndex = DefaultTextureIndex;
                            FirstTime = false;
                        }
                        else
                        {
                            // A name must already be in animationEntries, so extra animations have
                            // to be added before this call or the index is ignored.
                            animationdata.SetTextureIndex(System.Convert.ToInt32(MainNum), nameforthisanimation);
                        }
                        MainNum = "";
                    }
                    else if(TextureString[q] == ',')
                    {
                        nameforthisanimation = MainNum;
                        MainNum = "";
                    }
                    else if(TextureString[q] != ' ')
                    {
                        MainNum += TextureString[q];
                    }
                }
                // This handles a trailing pair with no closing '#'. A string with only one number
                // and no closing '#' never sets the default index.
                if(MainNum.Length > 0 && !FirstTime)
                {
                    animationdata.SetTextureIndex(System.Convert.ToInt32(MainNum), nameforthisanimation);
                    return;
                }
            }
            else
            {
                // A plain string must be all digits, or Convert.ToInt32 throws.
                DefaultTextureIndex = System.Convert.ToInt32(TextureString);
                if(animationdata != null)
                {
                    animationdata.DefaultTextureIndex = DefaultTextureIndex;
                }
            }
        }

        public void SetUpWalk(Rectangle WalkRect, int Frames)
        {
            animationdata.AddWalkAnimation(WalkRect, Frames);
        }

        //ADDS in an animationentry for this --- Can not construct the animationdata if it doesnt exist.
        public void AddExtraAnimations(string ExtraAnim_FromCSV)
        {
            // The string is appended, so calling this twice keeps both sets of entries.
            animationdata.DeseralizeAnimationString(ExtraAnim_FromCSV);
        }

        //Cx, RNd, skelentry and piecentry, textures and base scale going in, and builds everything around it.
        //Will do all components seth ere -- component needs to be passed ina sahappy funtimez
        public static PixonaPiece ConstructThisPiece(TorlaVo.Components.PixelCharacter.Component_PixelCharacter pix_charactercomponent, Random Rnd, PC_PieceEntry pieceentry, 
            List<Texture2D> Textures, float BaseScale, int NumberOfFlagsForThisGame, bool WillWorldOffsetDraw, ref List<string> CharacterSets, 
            TorlaVo.PixelCharacter.Sockets.SocketDataSetMultiHolder Sockets = null, TorlaVo.PixelCharacter.Sockets.SocketDataSetMultiHolder MountPoints = null, bool IsRoot = false,
            PixonaPiece DirectParent = null, List<TorlaVo.PixelCharacter.Sockets.List_SocketDataSet> extrasocketdata = null,
            float DefaultFramRate = (1f/12f))
        {
            // Texture references have to be resolved before GetDefaultTextureForBaseRect, or the
            // piece would be created with no texture.
            pieceentry.SetDefaultTextureReferences(Textures);

            PixonaPiece pixonapiece = new PixonaPiece(BaseScale, pieceentry.GetDefaultTextureForBaseRect(), NumberOfFlagsForThisGame, WillWorldOffsetDraw);
            pixonapiece.DrawRect = pieceentry.BaseRect;
            pixonapiece.TintSet = pieceentry.TintSet;
            
            Components.PixelCharacter.Component_PixelCharacterAnimator pixelcharanimator
                = new Components.PixelCharacter.Component_PixelCharacterAnimator(pieceentry.animationdata, pieceentry.BaseRect, pieceentry, Sockets, MountPoints,
                IsRoot, DefaultFramRate, extrasocketdata);

            if(pieceentry.CanTalk)
            {
                pix_charactercomponent.AddSpeechLocation(pixonapiece, pieceentry.MouthOrigin);
            }

            // The root has no parent and links to nothing; children link to the animator of their
            // direct parent.
            if(!IsRoot && (object)DirectParent != null)
            {
                pixelcharanimator.AttachToParent(Components.PixelCharacter.Component_PixelCharacterAnimator.GetThisComponent_PixelCharacterAnimator(DirectParent), -1);
            }

            //For root pieces -- Flight Data is given to our piecentry and initialized to the main skeleton, but needs to be added AFTER all pieces are added. We also check the piece, incase it wants to override the skelton flight/nut fly
            if(pieceentry.Flies)
            {
                pix_charactercomponent.AddFlight(pieceentry.flightdata_OverridesSkelton, BaseScale, Rnd);
            }

            pixonapiece.AddComponent(pixelcharanimator);

            Components.PixelCharacter.Component_PixelCharacterData pixelcharactercomponent
                = new Components.PixelCharacter.Component_PixelCharacterData(pieceentry);

            pixonapiece.AddComponent(pixelcharactercomponent);

            return pixonapiece;
        }
        
    }

    /// <summary>
    /// Holds a piece's named animations and its base texture. "DEFAULT" is a reserved name for the
    /// base rect and texture rather than a stored entry.
    /// </summary>
    public class PieceAnimationData
    {
        public List<PC_AnimationEntry> animationEntries;
        private Rectangle BaseRect;

        public int DefaultTextureIndex;
        public Texture2D basetexture;

        public bool HasTwitchIdles;
        public TorlaVo.PixelCharacter.Pieces.PC_TwitchIdleData twitchidledata; //Only by increment 100, and it's a clamp, not a worldtimer sensitive anim
        
        public PieceAnimationData(Rectangle _BaseRect)
        {
            // -1 stays until a texture string sets it; SetTextureReferences needs it to be a valid
            // index by then.
            DefaultTextureIndex = -1;
            BaseRect = _BaseRect;
            animationEntries = new List<PC_AnimationEntry>();
        }

        public void SetTextureReferences(List<Texture2D> textures)
        {
            basetexture = textures[DefaultTextureIndex];

            for (int ca = 0; ca < animationEntries.Count; ca++)
            {
                animationEntries[ca].SetTextureReference(textures);
            }
        }

        public void SetUpTwitchIdle(string _TwitchIdle)
        {
            HasTwitchIdles = true;
            twitchidledata = new Pieces.PC_TwitchIdleData(_TwitchIdle);
        }

        /// <summary>
        /// Only the first entry with this name gets the texture; duplicates keep the default.
        /// </summary>
        public void SetTextureIndex(int TextureIndex, string Name)
        {
            bool found = false;
            for (int q = 0; q < animationEntries.Count; q++)
            {
                if (!found && animationEntries[q].AnimationName == Name)
                {
                    //The animation has it's own texture. 
                    animationEntries[q].SetAltTexture(TextureIndex);
                    found = true;
                }
            }
        }

        /// <summary>
        /// The index must lie within animationEntries; entries with no texture of their own fall
        /// back to the piece default.
        /// </summary>
        public int getTextureIndex_DirectAnimationArrayAccess(int AnimationDataArrayIndex)
        {
            if (animationEntries[AnimationDataArrayIndex].UsingCustomTexture)
            {
                return animationEntries[AnimationDataArrayIndex].TextureIndex;
            }
            return DefaultTextureIndex;
        }
        
        /// <summary>
        /// Walk is always the master for the animation timer and always uses StandAlone scaling.
        /// </summary>
        public void AddWalkAnimation(Rectangle DrawRect, int FramesStartingFromOne)
        {
            PC_AnimationEntry animationentry = new PC_AnimationEntry();
            animationentry.AnimationName = "WALK";
            animationentry.IsMasterForAnimationTimer = true;
            animationentry.StartingRectangle = DrawRect;
            animationentry.SetFrameCount(FramesStartingFromOne);
            animationEntries.Add(animationentry);
        }

        /// <summary>
        /// Returns false when the name is not found, after resetting the controller to a still
        /// first frame of the base rect with a frame rate of 0. The draw texture is then left as it
        /// was.
        /// </summary>
        public bool SetThisAnimation(string AnimationName, PixonaPiece pixonapiece, ref TorlaVo.Components.Animation.Component_AnimationController simpleanimationcontroller, float FrameRate, bool PlayOnlyOnce = false)
        {
            bool AnimationWasSet = false;

            if (AnimationName == "DEFAULT")
            {
                //Means, we don't SEARCH for a default animation that might have the word, we just return an entry of itnrest
                pixonapiece.DrawTexture = basetexture;
                pixonapiece.DrawRect = BaseRect;
                simpleanimationcontroller.SetBaseRectangle(BaseRect); //Sets the rectangle for the sim aniator and update it's rect too for pixnona
                simpleanimationcontroller.SetMaxFrames(1, pixonapiece);
                simpleanimationcontroller.SetFrame(0);
                simpleanimationcontroller.IsAnimating = false;
                AnimationWasSet = true;

            }
            else
            {
                for (int q = 0; q < animationEntries.Count; q++)
                {
                    // Only the first entry with a matching name is applied.
                    if (!AnimationWasSet && animationEntries[q].AnimationName == AnimationName)
                    {
                        AnimationWasSet = true;
                        pixonapiece.DrawRect = animationEntries[q].StartingRectangle;
                        if (animationEntries[q].GetTotalAnimationFrmes() > 1)
                        {
                            // A non-zero first-row count tells the controller the frames wrap onto
                            // further rows.
                            simpleanimationcontroller.SetUpAnimation(animationEntries[q].StartingRectangle, animationEntries[q].GetTotalAnimationFrmes(), animationEntries[q].MinFrameRate, animationEntries[q].MaxFrameRate, pixonapiece,
                                animationEntries[q].StartOnRandomFrame, animationEntries[q].NumberOfFramesOnFirstRow > 0, animationEntries[q].NumberOfFramesOnFirstRow, true, PlayOnlyOnce);
                            simpleanimationcontroller.PlayOnlyOnce = PlayOnlyOnce; //This is a new bool that tells the CPC SimpleAimationCOntroller to knoe it can ghet set off asently again
                        }
                        else
                        {
                            simpleanimationcontroller.IsAnimating = false; //This just kills the FramesStartingFromOne Animator as one frame doesnt need to animat
                            simpleanimationcontroller.SetBaseRectangle(animationEntries[q].StartingRectangle); //Sets the rectangle for the sim aniator and update it's rect too for pixnona
                            simpleanimationcontroller.SetMaxFrames(1, pixonapiece);
                            simpleanimationcontroller.SetFrame(0);
                        }

                        simpleanimationcontroller.SetFrameRateFromPieceAnimationData(FrameRate);
                        if (animationEntries[q].UsingCustomTexture)
                        {
                            pixonapiece.DrawTexture = animationEntries[q].Ref_TextureForThisAnimation;
                        }
                        else
                        {
                            pixonapiece.DrawTexture = basetexture;
                        }
                    }
                }
            }

            if (!AnimationWasSet)
            {
                simpleanimationcontroller.IsAnimating = false; //This just kills the FramesStartingFromOne Animator as one frame doesnt need to animat
                simpleanimationcontroller.SetBaseRectangle(BaseRect); //Sets the rectangle for the sim aniator and update it's rect too for pixnona
                simpleanimationcontroller.SetMaxFrames(1, pixonapiece);
                simpleanimationcontroller.SetFrame(0);
                simpleanimationcontroller.AnimationFrameRate = 0f;
                return false;
            }
            return true;
        }

        public bool GetContainsThisAnimationName(string AnimationName)
        {
            for (int q = 0; q < animationEntries.Count; q++)
            {
                if (AnimationName == animationEntries[q].AnimationName)
                    return true;
            }

            //RETURN bool DEFAULT
            if(AnimationName == "DEFAULT")
            {
                return true;
            }
            return false;
        }

        public void AddAnimationToList(PC_AnimationEntry animationentry)
        {
            animationEntries.Add(animationentry);
        }

        /// <summary>
        /// Format "name:x,y,w,h:frames:S|M#next...". Fields are split by ':', entries by '#', and
        /// spaces are dropped. An entry with a missing field keeps its defaults.
        /// </summary>
        public void DeseralizeAnimationString(string AnimationData)
        {
            DesieializingThisPart progress = DesieializingThisPart.Name;
            if (!TextFunctions.IsNullOrWhiteSpace(AnimationData))
            {
                string subString = "";
                PC_AnimationEntry animationentry = new PC_AnimationEntry();
                for (int q = 0; q < AnimationData.Length; q++)
                {
                    if (AnimationData[q] == ':' ||
                        AnimationData[q] == '#')
                    {
                        AddToCurrent(ref progress, ref subString, ref animationentry);

                        if (AnimationData[q] == '#')
                        {
                            AddAnimationToList(animationentry);
                            animationentry = new PC_AnimationEntry();
                            progress = DesieializingThisPart.Name;
                        }

                    }
                    else if (AnimationData[q] != ' ')
                    {
                        subString += AnimationData[q];
                    }
                }

                // The last entry needs no closing '#'; it is always added, so a trailing '#' adds
                // an empty unnamed entry.
                if (subString != "")
                {
                    AddToCurrent(ref progress, ref subString, ref animationentry);
                }
                AddAnimationToList(animationentry);
            }
        }
        
        //Adds the subseg to our item, keeps track of our progress, and 
        private void AddToCurrent(ref DesieializingThisPart progress, ref string WorkString, ref PC_AnimationEntry animationentry)
        {
            if (progress == DesieializingThisPart.Name)
            {
                animationentry.AnimationName = WorkString;
                WorkString = "";
                progress = DesieializingThisPart.DrawRect;
            }
            else if (progress == DesieializingThisPart.DrawRect)
            {
                animationentry.StartingRectangle = StringParser.GetStringToRectangle(WorkString);

                WorkString = "";
                progress = DesieializingThisPart.FrameCount_StartsAt1;
            }
            else if (progress == DesieializingThisPart.FrameCount_StartsAt1)
            {
                // The frame count has to be parsed after the rectangle, because SetFrameCount uses
                // its width for the row wrap.
                animationentry.SetFrameCount(System.Convert.ToInt32(WorkString));
                WorkString = "";
                progress = DesieializingThisPart.ScaledAnimation;
            }
            else if (progress == DesieializingThisPart.ScaledAnimation)
            {
                if (WorkString == "S")
                {
                    animationentry.scaledanimationtype = ScaledAnimationType.TimeSTretchToFit;
                }
                else if (WorkString == "M")
                {
                    animationentry.IsMasterForAnimationTimer = true;
                }
                WorkString = "";
            }

        }

        /// <summary>
        /// Names are appended only once, so the caller's list stays free of duplicates across
        /// several pieces.
        /// </summary>
        public void GetAllAvalableAnimationNames(ref List<string> ANimationNames)
        {
            for(int q = 0; q < animationEntries.Count; q++)
            {
                
                
                    bool FoundSame = false;
                    for(int e = 0; e < ANimationNames.Count; e++)
                    {
                        if(ANimationNames[e] == animationEntries[q].AnimationName)
                        {
                            FoundSame = true;
                        }
                    }
                    if(!FoundSame)
                    {
                        ANimationNames.Add(animationEntries[q].AnimationName);
                    }
                
                
            }
        }

        enum DesieializingThisPart
        {
            Name,
            DrawRect,
            FrameCount_StartsAt1,
            ScaledAnimation,
            StartOnRandomFrame
        }


    }
}
