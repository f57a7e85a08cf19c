/*
 * Drives one piece of a multi-piece pixel character. It owns an animation controller for the
 * piece, reads per-frame socket and mount-point positions for the current animation, and places
 * the piece so that its mount point sits on a socket of its parent. A piece is registered with
 * SetThisChildIndex, which appends it to a list shared by the pieces, and can be linked to a
 * parent with AttachToParent. SetNewAnimationState then picks the clip, makes the first piece that
 * switches in a pass the timing master for the others, and chooses a parent socket. Each
 * UpdateComponent either advances its own controller or copies the master's frame, refreshes
 * sockets and mount point, and sets the piece location from the parent's socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using TorlaVo.PixelCharacter;
using TorlaVo.Components.Animation;
using TorlaVo;
using SEngine;
using TorlaVo.PixelCharacter.Sockets;
using SEngine.Player;
using Microsoft.Xna.Framework.Graphics;

namespace TorlaVo.Components.PixelCharacter
{
    public class Component_PixelCharacterAnimator : ComponentBase
    {


        /// <summary>
        /// Source of clips, twitch idles and animation names; SetNewAnimationState loads clips from
        /// it into simpleanimationcontroller.
        /// </summary>
        PieceAnimationData Ref_animationdata;
        Rectangle BaseRect;
        public Component_AnimationController simpleanimationcontroller;

        /// <summary>
        /// One entry per socket set, each being this piece's slice picked by pieceentry.ArrayIndex;
        /// its indices line up with Sockets_AtScale1 and SocketIsTaken.
        /// </summary>
        List<SocketDataSet> sockets = null;
        /// <summary>
        /// Per-piece mount-point slices, picked the same way as sockets. While this is null,
        /// SetSocketAndMountPoint updates nothing and no parent socket is chosen.
        /// </summary>
        List<SocketDataSet> mountpoints = null;

        int LastFrame = 0;

        public string CurrentAnimation;
        /// <summary>
        /// Mount-point position on the current frame, before scaling. It becomes the piece's
        /// DrawOrigin, and child pieces subtract it from this piece's socket positions.
        /// </summary>
        public Vector2 MountPoint_AtScale1;
        /// <summary>
        /// Position of the current animation in the mount-point set's socketlocations_ByAnimation,
        /// or -1 until found. Socket and extra-socket lookups use this same index.
        /// </summary>
        int MountPointAnimationIndex;
        /// <summary>
        /// Socket positions on the current frame, one per socket set. A negative X marks a frame
        /// with no socket, and a child attached there falls back to this piece's mount point.
        /// </summary>
        public List<Vector2> Sockets_AtScale1;

        public List<SocketCollection> SpecialAdditionalSockets;
       

        /// <summary>
        /// Set to MountPointAnimationIndex only when the first socket set lists the same animation
        /// name at that position.
        /// </summary>
        int SocketAnimationIndex;


        bool PieceIsRoot;
        bool IsAttached;
        /// <summary>
        /// Index into the parent's sockets; -1 means none chosen yet, which lets
        /// SetNewAnimationState search for one.
        /// </summary>
        int ParentSocketAttachmentIndex = -1;
        public Component_PixelCharacterAnimator ref_DirectParent;
        /// <summary>
        /// Which mount-point set supplies MountPoint_AtScale1; chosen together with the parent
        /// socket.
        /// </summary>
        int PairedMountPointIndex_FromMountPointArray;
        float DefaultFrameRate;
        public Vector2 VLocationOfPieceOnLastUpdate;
        MasterAnimationFramePair masteranimationpair;
        /// <summary>
        /// Shared list that every registered piece appends to; ParentIndex is an index into it.
        /// </summary>
        List<MasterAnimationFramePair> RefListFromParent;
        public bool UsingTwitchNow;
        TorlaVo.Components.PixelCharacter.Anim.TwitchIdleController twitchidlecontroller;
        int ThisChildIndex = -1;
        /// <summary>
        /// -1 means this piece advances its own controller; any other value is the shared-list
        /// index of the master whose frame this piece copies.
        /// </summary>
        int ParentIndex = -1;
        /// <summary>
        /// True only for the update in which a play-once animation ends on a self-driven piece; it
        /// is cleared at the start of each self-driven update.
        /// </summary>
        public bool PlayOnlyOnceAnimationJustCompleted_singleFrameBool = false;


        TorlaVo.PixelCharacter.PC_PieceEntry Ref_pieceentry;

        /// <summary>
        /// When true the piece attaches to a socket without marking it taken, so several pieces can
        /// share one socket.
        /// </summary>
        bool DoNotBlockSocket;





        /// <summary>
        /// Keeps only this piece's entry, by pieceentry.ArrayIndex, from every socket, mount-point
        /// and extra-socket set. Sockets_AtScale1 and SocketIsTaken start with one slot per socket
        /// set, at zero and free.
        /// </summary>
        public Component_PixelCharacterAnimator(PieceAnimationData animationdata, Rectangle _BaseRect, PC_PieceEntry pieceentry, SocketDataSetMultiHolder Sockets = null, SocketDataSetMultiHolder MountinPoints = null, bool _PieceIsRoot = false, float _DefaultFrameRate = 0.083333f, List<List_SocketDataSet> extrasocketdata = null)
        {

            UsingTwitchNow = false;

            DoNotBlockSocket = pieceentry.DoNotBlockSocket;
            ParentSocketAttachmentIndex = -1;
            Ref_pieceentry = pieceentry;
            CurrentAnimation = "";
           
            ThisChildIndex = -1;
            ParentIndex = -1;

            Sockets_AtScale1 = new List<Vector2>();
            SocketIsTaken = new List<bool>();
            for (int i = 0; i < Sockets.socketdatasets.Count; i++)
            {
                Sockets_AtScale1.Add(Vector2.Zero);
                SocketIsTaken.Add(false);
            }
            DefaultFrameRate = _DefaultFrameRate;





            PieceIsRoot = _PieceIsRoot;
            simpleanimationcontroller = new Component_AnimationController();
            BaseRect = _BaseRect;

            Ref_animationdata = animationdata;

            // Nothing plays until SetNewAnimationState loads a clip.
            simpleanimationcontroller.IsAnimating = false;

            if (Sockets != null)
            {
                sockets = new List<SocketDataSet>();
                for (int i = 0; i < Sockets.socketdatasets.Count; i++)
                {
                    sockets.Add(Sockets.socketdatasets[i].sockets[pieceentry.ArrayIndex]);
                }
            }

            if (MountinPoints != null)
            {
                mountpoints = new List<SocketDataSet>();

                for (int i = 0; i < MountinPoints.socketdatasets.Count; i++)
                {
                    mountpoints.Add(MountinPoints.socketdatasets[i].sockets[pieceentry.ArrayIndex]);
                }

            }


            if (extrasocketdata != null)
            {
                SpecialAdditionalSockets = new List<SocketCollection>();

                for(int i=0;i<extrasocketdata.Count;i++)                
                    SpecialAdditionalSockets.Add(new SocketCollection( 
                        extrasocketdata[i].ThisSetOfSockets[pieceentry.ArrayIndex],extrasocketdata[i].SetName));
                

            }

            // Both indices stay -1 until SetNewAnimationState finds the animation in the
            // mount-point data.
            SocketAnimationIndex = -1;
            MountPointAnimationIndex = -1;


        }




        /// <summary>
        /// Takes the full per-piece list and keeps this piece's entry by ArrayIndex, the same way
        /// the constructor slices extrasocketdata.
        /// </summary>
        public void AddSpecialAdditionalSockets(List<SocketDataSet> Sockets, string SocketSetName)
        {
            if(SpecialAdditionalSockets== null)
                SpecialAdditionalSockets = new List<SocketCollection>();


            SpecialAdditionalSockets.Add(new SocketCollection(Sockets[Ref_pieceentry.ArrayIndex], SocketSetName));

        }




        public int GetThisChildIndex()
        {
            return ThisChildIndex;
        }


        List<bool> SocketIsTaken;
        /// <summary>
        /// An index at or past the end of the list counts as free instead of throwing.
        /// </summary>
        public bool CheckIsThisSocketFull(int SocketIndex)
        {
            if (SocketIndex < SocketIsTaken.Count)
            {
                if (SocketIsTaken[SocketIndex])
                    return true;

            }


            return false;
       
        }
        /// <summary>
        /// Indices at or past the end are ignored, so nothing is marked.
        /// </summary>
        public void UseThisSocket(int SocketIndex)
        {

            if (SocketIndex < SocketIsTaken.Count)
            {
                SocketIsTaken[SocketIndex] = true;
            }
        }

        /// <summary>
        /// A piece with no sockets reports all sockets full.
        /// </summary>
        public bool AreAllSocketsFull()
        {
            for (int i = 0; i < SocketIsTaken.Count; i++)
            {

                if (SocketIsTaken[i] == false)
                    return false;
                
            }
            
            return true;
        }


        public string GetName()
        {

            return Ref_pieceentry.RefName;
        }

        /// <summary>
        /// Applies only while the named animation is current. Asking a piece to follow itself
        /// clears ParentIndex so it drives its own controller.
        /// </summary>
        public void ForseSetParentIndex(string AnimationName, int NewParent)
        {

            if (AnimationName == CurrentAnimation)
            {
                if (NewParent == ThisChildIndex)
                {
                    //YOU YOU CANT PARENT YOUR SELF
                    ParentIndex = -1;
                    return;
                }
                ParentIndex = NewParent;

            }

        }
        /// <summary>
        /// Appends this piece's pair to the shared list and keeps the list. Other pieces later use
        /// ThisChildIndex to index that list, so the index passed in must match the position where
        /// the pair is appended. This must run before UpdateComponent follows a master.
        /// </summary>
        public void SetThisChildIndex(int _ThisChildIndex, ref List<MasterAnimationFramePair> ChildPieceAnimationStatus)
        {
            ThisChildIndex = _ThisChildIndex;
            masteranimationpair = new MasterAnimationFramePair(this);
            ChildPieceAnimationStatus.Add(masteranimationpair);
            RefListFromParent = ChildPieceAnimationStatus;


        }
        /// <summary>
        /// A negative OverrideSocketIndex keeps the current choice, which is -1 until a socket has
        /// been picked. With -1, SetNewAnimationState picks the socket.
        /// </summary>
        public void AttachToParent(Component_PixelCharacterAnimator DirectParent, int OverrideSocketIndex)
        {
            IsAttached = true;
            ref_DirectParent = DirectParent;
            if (OverrideSocketIndex > -1)
            {
                ParentSocketAttachmentIndex = OverrideSocketIndex;
            }

        }
        /// <summary>
        /// This is for play once animations, where after the animation just played back the components
        /// lasts frame rate, it returns true. Useful to see when an animation has finished playing, or is 
        /// infact is just smoothly switched FPS animations.
        /// </summary>
        /// <returns></returns>
        public bool GetAnimationFinishedPlaying()
        {
            if (simpleanimationcontroller.AnimationFinished && simpleanimationcontroller.PlayOnlyOnce)
            {

                return true;
            }


            return false;
        }
        public bool GetContainsThisAnimationName(string AnimationName)
        {
         

            return Ref_animationdata.GetContainsThisAnimationName(AnimationName);

        }
        public int GetFirstFrameWithSocket(string AnimationName, string SpecialSocketSetName)
        {

            //First Find teh name that matches
            for (int i = 0; i < SpecialAdditionalSockets.Count; i++)
            {
                if(SpecialAdditionalSockets[i].SocketSetName == SpecialSocketSetName)
                {
                    //IF it does, IS it passed as an Extra Additional Sockie
                    return SpecialAdditionalSockets[i].GetFirstFrameWithSocket(AnimationName);
                }
            }

            return -1; //THIS represents an error, it means the sokets weren't extra additional
        }
        public void GetAllAvalableAnimationNames(ref List<string> ANimationNames)
        {
            Ref_animationdata.GetAllAvalableAnimationNames(ref ANimationNames);        
        }

        /// <summary>
        /// Returns 0 for any animation that is not current, which looks the same as frame 0.
        /// </summary>
        public int GetCurrentFrameForThisAnimation(string AnimationName)
        {
            if (AnimationName == CurrentAnimation)
            {
                return simpleanimationcontroller.GetFrame();
            }

            return 0;

        }

        public int GetTotaleFramesForCurrentAnimation(string AnimationName)
        {

            if (AnimationName == CurrentAnimation)
            {
                return simpleanimationcontroller.GetMaxFrames();
            }

            return 0;

        }

        /// <summary>
        /// Only this piece's controller gets the override; pieces following a master copy its frame
        /// instead.
        /// </summary>
        public void SetFrameRateForAllPieces(float FrameRate)
        {
            simpleanimationcontroller.SetOverrideFrameRate(FrameRate);

        }
        /// <summary>
        /// Loads the requested clip, or DEFAULT as a fallback, and takes part in one pass of master
        /// election. MasterIndex, MostFrames and ParentHasLessFramesThanChild are shared across the
        /// pieces called in that pass. Example: MasterIndex and MostFrames start at -1. A first
        /// piece with 8 frames becomes master and sets MostFrames to 8. A second piece with 12
        /// frames follows it, raises MostFrames to 12 and sets ParentHasLessFramesThanChild. The
        /// method then finds the animation's socket data, picks a parent socket if needed, and
        /// refreshes positions. It returns whether the requested clip loaded.
        /// </summary>
        public bool SetNewAnimationState(string StateName, PixonaPiece piece, ref int MasterIndex, bool PlayOnlyOnce, ref int MostFrames, ref bool ParentHasLessFramesThanChild)
        {


            bool worked = false;

            // A DEFAULT request skips this load, so worked stays false and the idle branch below
            // runs.
            if (StateName != "DEFAULT") //When charecter enters into its idle state this string is passed in 
                worked = Ref_animationdata.SetThisAnimation(StateName, piece, ref simpleanimationcontroller, DefaultFrameRate, PlayOnlyOnce);
            
            // A successful non-idle clip ends twitch idling and resets the twitch controller.
            if (UsingTwitchNow && worked && StateName !="DEFAULT")
            {
                UsingTwitchNow = false;
                twitchidlecontroller.ResetTwitch();
            }

            // On failure or an idle request, twitch idles switch on if the data has them, and
            // DEFAULT loads looping. StateName becomes DEFAULT only if that load works; otherwise
            // the requested name is kept as CurrentAnimation.
            if (worked == false || StateName == "DEFAULT")
            {
                if (Ref_animationdata.HasTwitchIdles)
                {
                    UsingTwitchNow = true;
                    if (twitchidlecontroller == null)
                    {
                        twitchidlecontroller = new TorlaVo.Components.PixelCharacter.Anim.TwitchIdleController(Ref_animationdata.twitchidledata.GetAllIdles(), BaseRect);
                    }
                }
                if (Ref_animationdata.SetThisAnimation("DEFAULT", piece, ref simpleanimationcontroller, DefaultFrameRate, false))
                    StateName = "DEFAULT";

            }
            #region MasterAnimationScoop



            CurrentAnimation = StateName;

            // Only pieces whose requested clip loaded take part in master election; fallback
            // pieces keep their earlier ParentIndex.
            if (worked)
            {

                if (MostFrames == -1)
                {
                    MostFrames = simpleanimationcontroller.GetMaxFrames();
                }
                else
                {
                    int temp = simpleanimationcontroller.GetMaxFrames();
                    if (temp > MostFrames)
                    {
                        ParentHasLessFramesThanChild = true;
                        MostFrames = temp;
                    }
                }



                // Cleared first so the master drives itself; any later piece in the pass is
                // pointed at the master's index.
                ParentIndex = -1;

                if (MasterIndex == -1)
                {
                    MasterIndex = ThisChildIndex;
                }
                else
                {

                    ParentIndex = MasterIndex;

                }





            }

            #endregion

            #region Socket Stuff

            #region Sockie FIndingWork

            MountPointAnimationIndex = -1;
            SocketAnimationIndex = -1;

            if (mountpoints != null)
            {
                // Scans only the first mount-point set; a later matching name overwrites an
                // earlier one.
                for (int i = 0; i < mountpoints[0].socketlocations_ByAnimation.Count; i++)
                {
                    if (mountpoints[0].socketlocations_ByAnimation[i].AnimationName == StateName)
                    {
                        MountPointAnimationIndex = i;
                    }
                }

                //FORCE A SOCKET MOUNT POINT ALIGN IN 

                if (MountPointAnimationIndex > -1 && MountPointAnimationIndex < sockets[0].socketlocations_ByAnimation.Count)
                {
                    if (sockets[0].socketlocations_ByAnimation[MountPointAnimationIndex].AnimationName == StateName)
                    {
                        SocketAnimationIndex = MountPointAnimationIndex;
                    }
                }


                //SOCKIE CHECKING
                if (IsAttached && ParentSocketAttachmentIndex == -1)
                {
                    // Parent sockets that have valid positions in at least one animation, used by
                    // the second pass.
                    List<int> TakenSocketsReferences = new List<int>();


                    if (IsAttached)
                    {
                        // A parent with a single socket set takes index 0 directly.
                        if (ref_DirectParent.sockets.Count > 1) //MEAENING This isnt just one piece
                        {
                            #region AttachLogic


                            // First pass: for each mount-point set and each parent socket, the
                            // colour of the first entry of the first animation must be set and
                            // equal on both sides. The parent socket must also be valid in that
                            // animation. The first free match is taken and marked used. With
                            // DoNotBlockSocket the first match is taken without marking it.
                            // Example: parent colours [Red, Blue] and a Blue mount point select
                            // socket 1. A second Blue child finds socket 1 full and falls through
                            // to the second pass.
                            for (int b = 0; b < mountpoints.Count; b++)
                            {
                                #region FirstPass   
                                for (int i = 0; i < ref_DirectParent.sockets.Count; i++)
                                {

                                    if (ParentSocketAttachmentIndex == -1 && 
                                        ref_DirectParent.sockets[i].socketlocations_ByAnimation[0].socketEntries[0].socketColour!=
                                        SocketColour.None && 
                                        ref_DirectParent.sockets[i].socketlocations_ByAnimation[0].socketEntries[0].socketColour == 
                                        mountpoints[b].socketlocations_ByAnimation[0].socketEntries[0].socketColour &&
                                        ref_DirectParent.sockets[i].socketlocations_ByAnimation[0].HasNoValidSockets == false)
                                    //Rule 1: Has to have some socket value, last clause goes for reals
                                    {

                                        //THIS IS WHERE YOU VERIFY SOCKET
                                        if (DoNotBlockSocket == false && ref_DirectParent.CheckIsThisSocketFull(i) == false)
                                        {
                                            ParentSocketAttachmentIndex = i;
                                            PairedMountPointIndex_FromMountPointArray = b;
                                            ref_DirectParent.UseThisSocket(i);
                                        }
                                        else
                                        {

                                            if (DoNotBlockSocket == true)
                                            {
                                                ParentSocketAttachmentIndex = i;
                                                PairedMountPointIndex_FromMountPointArray = b;
                                                //YOU ARENT TAKING THIS SOCKET, YOU WANT TO OVERLAP
                                            }
                                        }
                                    }
                                    // Only sockets seen before a match is made are collected as
                                    // candidates.
                                    if (ParentSocketAttachmentIndex == -1)
                                    {                                       
                                        for (int t = 0; t < ref_DirectParent.sockets[i].socketlocations_ByAnimation.Count; t++)
                                        {
                                            if (ref_DirectParent.sockets[i].socketlocations_ByAnimation[t].HasNoValidSockets == false)
                                            {

                                                //Check if taken reference already in Taken References
                                                bool AlreadyTaken = false;
                                                for (int a = 0; a < TakenSocketsReferences.Count; a++)
                                                {
                                                    if (TakenSocketsReferences[a] == i)
                                                    {
                                                        AlreadyTaken = true;
                                                    }

                                                }
                                                if (AlreadyTaken == false)
                                                    TakenSocketsReferences.Add(i);
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }

                            #region SecondPass
                            // Second pass, ignoring colour: take the first candidate that is still
                            // free, or the first candidate at all when DoNotBlockSocket is set. If
                            // nothing fits, fall back to socket 0 even if it is taken.
                            // PairedMountPointIndex_FromMountPointArray is not set here and keeps
                            // its earlier value.
                            if (ParentSocketAttachmentIndex == -1)
                            {
                                if (DoNotBlockSocket == false)
                                {
                                    for (int i = 0; i < TakenSocketsReferences.Count; i++)
                                    {
                                        if (ParentSocketAttachmentIndex == -1 && ref_DirectParent.CheckIsThisSocketFull(TakenSocketsReferences[i]) == false)
                                        {
                                            ParentSocketAttachmentIndex = TakenSocketsReferences[i];
                                            ref_DirectParent.UseThisSocket(TakenSocketsReferences[i]);
                                        }
                                    }
                                }

                                if (DoNotBlockSocket == true && TakenSocketsReferences.Count > 0)
                                {
                                    //ADD THIS FIRST VALID ONE BECAUSE WE DONT SET A FIRST TAKE OR NON TAKE
                                    ParentSocketAttachmentIndex = TakenSocketsReferences[0];

                                }

                                if (ParentSocketAttachmentIndex == -1)
                                    //Forced connection, just safety for futureproofing.
                                    ParentSocketAttachmentIndex = 0;
                                //IF ALL SLOTS ARE FULL, ITS ONLY THEN WHEN YOU WANNA ASSIGN IT TO A TAKEN PORTION
                            }
                            #endregion

                            #endregion
                        }
                        else
                        {
                            //SINGLE SOCKET PARENT, ATTACH TO THE FIRST ONE
                            ParentSocketAttachmentIndex = 0;


                        }


                    }


                }
            }
            #endregion
            #endregion
            // Refreshes positions now so sockets and origin match the new clip before the next
            // update.
            SetSocketAndMountPoint(piece);
            return worked;
        }



        /// <summary>
        /// Order matters: the controller first moves to this update's frame, then socket and
        /// mount-point positions are read for that frame, and last the piece is placed on its
        /// parent's socket.
        /// </summary>
        public override void UpdateComponent(PixonaPiece piece, SEngine.Player.Player player, ref Vector2 ThisPiece_vLocation, float scaleMultiplier, float DeltaTime, Vector2 AdditionalOffset)
        {

            VLocationOfPieceOnLastUpdate = piece.vLocation;


            #region TWITCH IDLE

            if (UsingTwitchNow)
            {
                twitchidlecontroller.UpdateTwitchIdleController(DeltaTime,this,piece);
            }

            #endregion

            // A self-driven piece advances its own clock; a follower copies the frame of the
            // master stored at ParentIndex in the shared list.
            if (ParentIndex == -1)
            {
                PlayOnlyOnceAnimationJustCompleted_singleFrameBool = false;
                simpleanimationcontroller.UpdateComponent(piece, player, ref ThisPiece_vLocation, scaleMultiplier, DeltaTime,AdditionalOffset);

                if (simpleanimationcontroller.AnimationFinished && simpleanimationcontroller.PlayOnlyOnce)
                    PlayOnlyOnceAnimationJustCompleted_singleFrameBool = true;

            }
            else
            {
                simpleanimationcontroller.UpdateSlaveComponent(piece, RefListFromParent[ParentIndex].Ref_Component_PixelCharacterAnimator.simpleanimationcontroller);
                

            }


            // Positions are read after the controller has moved, so they describe the frame about
            // to be drawn.
            if (LastFrame != simpleanimationcontroller.GetFrame())
            {
                SetSocketAndMountPoint(piece);

            }

            

            SetSocketAndMountPoint(piece);




            #region CONNECT TO PARENT STUFF
                
            // Subtracting the parent's mount point from its socket gives the placement. Example:
            // socket (10,4) and parent mount point (6,8) give (4,-4). When the parent has no
            // socket on this frame (negative X), the parent's mount point is used instead.
            if (IsAttached)
            {
                if (ref_DirectParent.Sockets_AtScale1[ParentSocketAttachmentIndex].X >= 0)
                    ThisPiece_vLocation = (ref_DirectParent.Sockets_AtScale1[ParentSocketAttachmentIndex]) - (ref_DirectParent.MountPoint_AtScale1);
                else
                    ThisPiece_vLocation = (ref_DirectParent.MountPoint_AtScale1);
                
                piece.DrawOrigin = MountPoint_AtScale1;
                
                
                

                




            }

            #endregion
        }

        /// <summary>
        /// Reads the mount point, every socket and every extra socket for the current frame and
        /// records that frame in LastFrame. It needs a valid MountPointAnimationIndex whenever
        /// mountpoints is set.
        /// </summary>
        void SetSocketAndMountPoint(PixonaPiece piece)
        {

            LastFrame = simpleanimationcontroller.GetFrame();
            if (mountpoints != null)
            {
                MountPoint_AtScale1 = mountpoints[PairedMountPointIndex_FromMountPointArray].socketlocations_ByAnimation[MountPointAnimationIndex].GetFrame(LastFrame);
                for (int i = 0; i < sockets.Count; i++)
                {
                    Sockets_AtScale1[i] = sockets[i].socketlocations_ByAnimation[MountPointAnimationIndex].GetFrame(LastFrame);
                }
                bool flip = piece.GetXFlip();

                // DrawOrigin is set before the extra sockets update, because
                // SocketCollection.SetSocket subtracts it when computing world positions.
                piece.DrawOrigin = MountPoint_AtScale1;

                if (SpecialAdditionalSockets != null)
                {
                    for (int i = 0; i < SpecialAdditionalSockets.Count; i++)
                    {
                        SpecialAdditionalSockets[i].SetSocket(MountPointAnimationIndex, LastFrame, piece, PieceIsRoot);
                    }
                }
            }
          
        }


        /// <summary>
        /// Returns the first animator among the piece's components, or null when there is none.
        /// </summary>
        public static Component_PixelCharacterAnimator GetThisComponent_PixelCharacterAnimator(PixonaPiece pixonapiece)
        {
            for (int i = 0; i < pixonapiece.components.Count; i++)
            {
                if (pixonapiece.components[i] is Component_PixelCharacterAnimator)
                {
                    return pixonapiece.components[i] as Component_PixelCharacterAnimator;
                }

            }
            return null;
        }




        /// <summary>
        /// Walks the whole piece tree recursively; pieces without an animator are skipped, but
        /// their children are still visited.
        /// </summary>
        public static void PauseAllAnimatingPixelCharacterPieces(PixonaPiece pixonapiece)
        {
            Component_PixelCharacterAnimator temp = GetThisComponent_PixelCharacterAnimator(pixonapiece);
            if (temp != null)
            {
                temp.simpleanimationcontroller.SetIsPaused(true);
            }

            for (int i = 0; i < pixonapiece.pixonachildpieces.Count; i++)
            {
                PauseAllAnimatingPixelCharacterPieces(pixonapiece.pixonachildpieces[i]);

            }

        }
        public static void UnpauseAllAnimatingPixelCharacterPieces(PixonaPiece pixonapiece)
        {

            Component_PixelCharacterAnimator temp = GetThisComponent_PixelCharacterAnimator(pixonapiece);
            if (temp != null)
            {
                temp.simpleanimationcontroller.SetIsPaused(false);
            }

            for (int i = 0; i < pixonapiece.pixonachildpieces.Count; i++)
            {
                UnpauseAllAnimatingPixelCharacterPieces(pixonapiece.pixonachildpieces[i]);

            }

        }

        /// <summary>
        /// Only supports characters with one mount-point set and throws otherwise. Frame indexes
        /// socketEntries directly. Returns Vector2.Zero when the animation name is not found.
        /// </summary>
        public Vector2 GetMountPointForThisFrameAndAnimation(string AnimationName, int Frame)
        {


            if (mountpoints.Count > 1)
                throw new Exception("WHAT WILL YOU DO ABOUT THIS - this was writter or TDD, when you assume a piel character is made of one piece....");

            for (int i = 0; i < mountpoints.Count; i++)
            {
                SocketAnimationSet socketanimationset = mountpoints[i].GetSocketAnimationSetByAnimationName(AnimationName);
                


                if (socketanimationset != null)
                {
                    return socketanimationset.socketEntries[Frame].SocketPosition;


                }


            }

            return Vector2.Zero;
        }


    }






}
