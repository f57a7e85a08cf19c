/*
 * Acts as the character-level component on a root piece and drives, as one unit, every piece
 * animator found in that piece's tree. AddAnimationController gathers those animators into
 * animationContainer, and PlayAnimation sends a state to all of them; when a play-once animation
 * has parts of different lengths, they are all aligned to the longest part. The movement
 * controller, flight controller and speech manager are optional: the first and third are created
 * on demand and attached to a piece as components, and the flight controller is created by
 * AddFlight and updated from here. The parent piece has to be set, through the constructor or
 * SetPieceReference, before any call that reads it. The animators have to be gathered before
 * animations or sockets are queried, and SetUpForSImplaeNavigation has to run before the walking
 * calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TorlaVo.Components.Animation;
using TorlaVo.Components.PixelCharacter.Speech;
using TorlaVo.PixelCharacter;
using TorlaVo.PixelCharacter.Skeleton;
using TorlaVo.PixelCharacter.Sockets;
using SEngine.Player;
using SEngine.Text;
using System;
using System.Collections.Generic;
using static Microsoft.Xna.Framework.Graphics.SpriteBatch;

namespace TorlaVo.Components.PixelCharacter
{
    public class Component_PixelCharacter : ComponentBase
    {
        //Simple navigation controls
        bool UsingMovementController = false;
        /// <summary>
        /// Set only by SetUpForSImplaeNavigation. SetWalk, SetWalkSpeed, StopWalking and
        /// HasCharacterReachedTargetLocation use it without a null check, so that setup must come
        /// first.
        /// </summary>
        Component_PixelCharacterBasicMovementController Ref_Simple_movementcontroller;



        /// <summary>
        /// Holds one entry for each piece in the tree that has an animator, in depth-first order
        /// with a parent ahead of its children. The positions in this list are not the animators'
        /// own child indices.
        /// </summary>
        List<AnimationRenderer_AndPieceHolder> animationContainer;

        private string Ref_Name;//ie player, minitaur. just to mark the character


        private PixonaPiece Ref_Parentparentpiece;

        /// <summary>
        /// Running counter for child indices; SetUpForSImplaeNavigation resets it to 0 for the
        /// root.
        /// </summary>
        int ChildPieces;
        /// <summary>
        /// A single list handed by ref to every animator through SetThisChildIndex, so all of them
        /// share it.
        /// </summary>
        List<MasterAnimationFramePair> ChildPieceAnimationStatus;

        Component_SpeechManager Ref_SpeechManager;
        List<PieceAndOffsetPair> piecesWithSpeech;

        /// <summary>
        /// Scratch value that GetMouthPositionToFollowCurrentBoxDirection overwrites on each call.
        /// </summary>
        Vector2 SpeechOffset;

        Component_AnimationController WalkCycleController;


        public Component_PixelCharacter(PixonaPiece _Ref_Parentparentpiece)
        {
            WaitingForPlayOnlyOnce = false;
            HasIdleAnimation = false;
            AnimationName_Copy = "NONE";
            // SetPieceReference also turns off the root's added draw-origin offsets before the
            // piece is stored.
            SetPieceReference(_Ref_Parentparentpiece);
            SetNew();
        }

        /// <summary>
        /// The parent piece stays null with this constructor, and AnimationName_Copy is not set to
        /// "NONE", so SetPieceReference must be called before any method that reads the piece.
        /// </summary>
        public Component_PixelCharacter()
        {
            SetNew();
        }

        public void SetRefName(string _Ref_Name)
        {
            Ref_Name = _Ref_Name;
        }

        public string GetRefName()
        {
            return Ref_Name;
        }



        private void SetNew()
        {
            // Both lists start empty, so the loops over them do nothing until pieces are added.
            animationContainer = new List<AnimationRenderer_AndPieceHolder>();
            piecesWithSpeech = new List<PieceAndOffsetPair>();
        }



        public Component_PixelCharacter FindAndDetachPixelCharacter()
        {
            return null;
        }

        /// <summary>
        /// Returns false as soon as any animator is still playing; with no animators it returns
        /// true.
        /// </summary>
        public bool GetAnimationFinishedPlaying()
        {
            bool _returnFinished = true;
            for (int i = 0; i < animationContainer.Count; i++)
            {

                if (animationContainer[i].GetAnimationFinishedPlaying() == false)
                {
                    _returnFinished = false;
                }
            }
            return _returnFinished;
        }

        /// <summary>
        /// Returns the piece's scale-one size and sets Location to its location minus the piece
        /// offset, plus the flight offset. When flipped, both the size X and the offset X are
        /// negated. For example, location (100,50), offset (10,20) and size (30,40) give Location
        /// (90,30) and size (30,40); flipped, they give Location (110,30) and size (-30,40).
        /// </summary>
        public Vector2 GetSizeAtScaleOne_IncludingFlipAndFlight_FlippedVScaleForFlipped(out Vector2 Location) //MULTIPLES THE SIZE BY -1 IF THE X BASE AXIS
        {
            Vector2 _Location;
            Vector2 _scale = Ref_Parentparentpiece.GetSizeAtScaleOne(out _Location, true, true);

            Location = Ref_Parentparentpiece.vLocation;
            if (Ref_Parentparentpiece.GetXFlip() == true)
            {
                _Location.X = _Location.X * -1;
                _scale.X = _scale.X * -1;
            }

            Location = Location - _Location;
            Location = Location + GetFlightOffset();
            return _scale;


        }

        /// <summary>
        /// Unlike the variant above, the returned size X stays positive. Without a flip, X =
        /// location + size - offset, so (100,50), offset (10,20) and size (30,40) give (120,30).
        /// With a flip, the negated offset gives 140, and the step below subtracts the width to
        /// reach 110.
        /// </summary>
        public Vector2 GetSizeAtScaleOne_IncludingFlipAndFlight(out Vector2 Location)
        {
            Vector2 _Location;
            Vector2 _scale = Ref_Parentparentpiece.GetSizeAtScaleOne(out _Location, true, true);

            if (Ref_Parentparentpiece.GetXFlip() == true)
            {
                _Location.X = _Location.X * -1;
            }
            Location = Ref_Parentparentpiece.vLocation;
            Location.X += _scale.X - _Location.X;
            Location.Y += -(_Location.Y);
            Location = Location + GetFlightOffset();


            if (Ref_Parentparentpiece.GetXFlip() == true)
            {
                Location.X += -(_scale.X);
            }



            return _scale;


        }

        public PixonaPiece GetParentRef_SelvanexPiece()
        {
            return Ref_Parentparentpiece;
        }

        /// <summary>
        /// Written once through AddProfileToSave; a second call throws.
        /// </summary>
        public PixelCharacterProfile characterprofile_forSave = null;

        public PixelCharacterProfile GetPixelCharacterProfile()
        {
            return characterprofile_forSave;
        }
        public void AddProfileToSave(TorlaVo.Components.PixelCharacter.ProfileSave.PieceEntryForProfileSave pieceentry)
        {
            if (characterprofile_forSave != null)
            {
                throw new Exception("OH NO...YOU ARE OVERWITING THE CHARACTER...TERRRROR");
            }
            characterprofile_forSave = new PixelCharacterProfile(pieceentry);

        }

        Component_FlightController flightcontroller_LocalCompoonent;
        bool Flies = false;
        /// <summary>
        /// The new controller replaces any earlier one and is not added to the piece's component
        /// list. UpdateComponent forwards updates to it for as long as Flies is true.
        /// </summary>
        public void AddFlight(PC_FlightData flightdata, float Basescale, Random Rnd)
        {
            Flies = true;
            flightcontroller_LocalCompoonent = new Component_FlightController(flightdata, Basescale, Rnd); ;
        }


        /// <summary>
        /// Returns Vector2.Zero when there is no flight controller, so callers can always add the
        /// result.
        /// </summary>
        public Vector2 GetFlightOffset(bool InWorldSpace = true)
        {
            if (flightcontroller_LocalCompoonent != null)
            {
                return flightcontroller_LocalCompoonent.GetFlightOffset(Ref_Parentparentpiece, InWorldSpace);
            }
            return Vector2.Zero;
        }


        /// <summary>
        /// Decided by whether a flight controller exists, not by the Flies flag.
        /// </summary>
        public bool IsFlying()
        {
            if (flightcontroller_LocalCompoonent != null)
            {
                return true;
            }
            return false;
        }

        public void SetFlightHeightToZero()
        {
            if (flightcontroller_LocalCompoonent != null)
            {
                flightcontroller_LocalCompoonent.SetFlightHeightToZero();
            }
        }

        /// <summary>
        /// Clearing both the controller and Flies stops UpdateComponent from forwarding updates to
        /// it.
        /// </summary>
        public void RemoveFlight()
        {
            if (flightcontroller_LocalCompoonent != null)
            {
                Ref_Parentparentpiece.components.Remove(flightcontroller_LocalCompoonent);
                flightcontroller_LocalCompoonent = null;
                Flies = false;
            }

        }



        public void SetTint_TintSet(Vector3 Colour, string TintSet, float BlendTime = 0.0f)
        {
            Ref_Parentparentpiece.SetTintForTintSet(TintSet, Colour, BlendTime);
        }

        Inventory_VehicleCollection inventory;


        /// <summary>
        /// The argument is used before it is stored, so passing null throws.
        /// </summary>
        public void SetPieceReference(PixonaPiece _Ref_Parentparentpiece)
        {
            _Ref_Parentparentpiece.DisableAllAddOffsetForRootDrawOrigin(true);
            Ref_Parentparentpiece = _Ref_Parentparentpiece;
        }



        /// <summary>
        /// TalkOrigin is given in scale-one pixel space. Only the first pair added is read when the
        /// speech position is worked out.
        /// </summary>
        public void AddSpeechLocation(PixonaPiece talkpiece, Vector2 TalkOrigin)//in scale 1 pixen space
        {
            if (piecesWithSpeech == null)
            {
                piecesWithSpeech = new List<PieceAndOffsetPair>();
            }
            PieceAndOffsetPair pair = new PieceAndOffsetPair(talkpiece, TalkOrigin);
            piecesWithSpeech.Add(pair);

        }

        public Vector2 GetMouthPositionOfCharacter()
        {
            return Ref_Parentparentpiece.vLocation;
        }

        /// <summary>
        /// Starts from the first speech pair's offset. When that pair's piece is not the root, such
        /// as a mount, the piece's location is added; then its draw origin is subtracted. The
        /// result is scaled by the root scale, and also by the world scale when the piece draws
        /// with the world offset. It is mirrored in X for a box on the left, and its Y is stretched
        /// by the text multiplier. For example, offset (12,4), origin (6,8) and scale 3 give
        /// (18,-12), or (-18,-12) on the left.
        /// </summary>
        public Vector2 GetMouthPositionToFollowCurrentBoxDirection(Pix_SpeechDirection speechdirection)
        {
            if (piecesWithSpeech.Count > 0)
            {
                SpeechOffset = piecesWithSpeech[0].SpeechLocation;
                if (piecesWithSpeech[0].piece != Ref_Parentparentpiece)//ie mount or other 
                {
                    SpeechOffset += piecesWithSpeech[0].piece.vLocation;
                }
                SpeechOffset -= piecesWithSpeech[0].piece.DrawOrigin;
            }
            else
            {
                // With no speech pairs, the anchor falls back to the right edge of the draw
                // rectangle, 5 pixels down, before scaling.
                SpeechOffset = new Vector2(Ref_Parentparentpiece.DrawRect.Width, 5);
            }
            SpeechOffset *= Ref_Parentparentpiece.scale;

            if (Ref_Parentparentpiece.WillWorldOffsetDraw == true)
            {
                SpeechOffset *= SEngine.Sengine.WorldOriginandScale.Z;
            }

            if (speechdirection == Pix_SpeechDirection.On_LEFTAbove)
            {
                SpeechOffset.X *= -1;
            }

            SpeechOffset.Y *= TeletextLineMaker.ExtraMultiplier;
            return SpeechOffset;

        }

        public bool HasThisAnimation(string AnimationName)
        {
            for (int i = 0; i < animationContainer.Count; i++)
            {
                if (animationContainer[i].GetContainsThisAnimationName(AnimationName) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Throws away the old list and rebuilds it from the given tree, then starts every animator
        /// on DEFAULT. HasIdleAnimation is only ever set to true here, when any animator knows
        /// "IDLE".
        /// </summary>
        public void AddAnimationController(ref PixonaPiece pixonapiece_WithAllChildren)
        {
            animationContainer = new List<AnimationRenderer_AndPieceHolder>();

            TryToAddAnimationRenderer_AndPieceHolder_Recursive(pixonapiece_WithAllChildren);



            for (int i = 0; i < animationContainer.Count; i++)
            {
                if (HasIdleAnimation == false)
                {
                    if (animationContainer[i].GetContainsThisAnimationName("IDLE") == true)
                    {
                        HasIdleAnimation = true;
                    }
                }
            }




            PlayAnimation("DEFAULT");
        }



        /// <summary>
        /// "DEFAULT" is always first; each animator then appends its own names to the same list.
        /// </summary>
        public List<string> GetAllAvailableAnimations()
        {
            List<string> animIds = new List<string>();
            animIds.Add("DEFAULT");

            for (int i = 0; i < animationContainer.Count; i++)
            {
                animationContainer[i].GetAllAvalableAnimationNames(ref animIds);
            }

            return animIds;

        }

        /// <summary>
        /// Visits pieces in pre-order. A piece without an animator is left out, but its children
        /// are still searched.
        /// </summary>
        void TryToAddAnimationRenderer_AndPieceHolder_Recursive(PixonaPiece pixpiece)
        {
            AnimationRenderer_AndPieceHolder NewAnimationRenderer = new AnimationRenderer_AndPieceHolder(pixpiece, Component_PixelCharacterAnimator.GetThisComponent_PixelCharacterAnimator(pixpiece)); ;

            if (NewAnimationRenderer.Ref_pixelcharacteranimator != null)
            {
                animationContainer.Add(NewAnimationRenderer);
            }


            for (int i = 0; i < pixpiece.pixonachildpieces.Count; i++)
            {
                TryToAddAnimationRenderer_AndPieceHolder_Recursive(pixpiece.pixonachildpieces[i]);
            }

        }

        public void SayThis(string TextToSay, Microsoft.Xna.Framework.Graphics.SpriteFont Font, Pix_SpeechDirection speechdirection = Pix_SpeechDirection.On_RIGHTAbove,
            string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float BaseScale = 3)
        {
            // The speech manager is created on first use and attached to the root piece, so later
            // calls reuse it.
            if (Ref_SpeechManager == null)
            {
                Ref_SpeechManager = new Component_SpeechManager();
                Ref_Parentparentpiece.AddComponent(Ref_SpeechManager);

            }

            Ref_SpeechManager.SayThis(TextToSay, Font, speechdirection, BaseScale, Vector2.Zero, this, stringLength);

        }

        /// <summary>
        /// Same as the overload above, but with a SpringFont in place of a SpriteFont.
        /// </summary>
        public void SayThis(string TextToSay, SEngine.SpringFont springFont, Pix_SpeechDirection speechdirection = Pix_SpeechDirection.On_RIGHTAbove,
    string stringLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX", float BaseScale = 3)
        {
            if (Ref_SpeechManager == null)
            {
                Ref_SpeechManager = new Component_SpeechManager();
                Ref_Parentparentpiece.AddComponent(Ref_SpeechManager);

            }

            Ref_SpeechManager.SayThis(TextToSay, springFont, speechdirection, BaseScale, Vector2.Zero, this, stringLength);

        }


        /// <summary>
        /// Uses the speech manager created by SayThis, so SayThis must have been called first.
        /// </summary>
        public bool StopSpeakingOrCloseTextBox(bool ForceClose)
        {
            return Ref_SpeechManager.StopSpeakingAndCloseTextBox(ForceClose);
        }

        /// <summary>
        /// Creates the movement controller and attaches it to the piece. It then numbers the
        /// animators: the root gets 0, and each descendant with an animator gets the next number,
        /// depth-first, all sharing ChildPieceAnimationStatus. The root piece must have an
        /// animator, or the call below throws.
        /// </summary>
        public void SetUpForSImplaeNavigation_WillAddComponenetToPiece(ref PixonaPiece parentpiece, float _WalkSpeed = 100, float FrameRate = 0.16666f, bool LetWalkSpeedImpactAnimationrate = false, float _MovementSpeedAnimationDifferential = 1)
        {
            WalkSpeed_KindOfDepricated_needToRemove = _WalkSpeed;
            UsingMovementController = true;
            Ref_Simple_movementcontroller = new Component_PixelCharacterBasicMovementController(FrameRate, parentpiece, WalkSpeed_KindOfDepricated_needToRemove, LetWalkSpeedImpactAnimationrate, _MovementSpeedAnimationDifferential);
            parentpiece.AddComponent(Ref_Simple_movementcontroller);


            //Setting full frames / Differen frame lengths
            ChildPieceAnimationStatus = new List<MasterAnimationFramePair>();
            ChildPieces = 0;
            Component_PixelCharacterAnimator.GetThisComponent_PixelCharacterAnimator(parentpiece).SetThisChildIndex(ChildPieces, ref ChildPieceAnimationStatus);

            SetChildPieceIndexes(parentpiece.pixonachildpieces);
        }

        /// <summary>
        /// Compares X for exact equality with the target, so the result is true only when the
        /// position lands exactly on it.
        /// </summary>
        public bool HasCharacterReachedTargetLocation()
        {
            if (Ref_Parentparentpiece.vLocation.X == Ref_Simple_movementcontroller.TargetXLocation)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The counter is incremented before each assignment, so the first animated child gets 1.
        /// The recursion runs for every piece with children, whether or not that piece has an
        /// animator.
        /// </summary>
        void SetChildPieceIndexes(List<PixonaPiece> Pixonapieces)
        {
            for (int i = 0; i < Pixonapieces.Count; i++)
            {
                Component_PixelCharacterAnimator AnimationController = Component_PixelCharacterAnimator.GetThisComponent_PixelCharacterAnimator(Pixonapieces[i]);
                if (AnimationController != null)
                {
                    ChildPieces++;
                    AnimationController.SetThisChildIndex(ChildPieces, ref ChildPieceAnimationStatus);
                }
                if (Pixonapieces[i].pixonachildpieces.Count > 0)
                {
                    SetChildPieceIndexes(Pixonapieces[i].pixonachildpieces);
                }
            }

        }
        /// <summary>
        /// Walks the entries in order and returns the first frame with the named socket set from
        /// the first entry that has one, or -1. TotalFramesInAnimation holds the largest frame
        /// count seen up to that point. For example, entries with 10 frames and no socket, then 8
        /// frames with a socket at frame 3, return 3 with a total of 10.
        /// </summary>
        public int GetotalFramesUntilFirstSocket(string SpecialSocketSetName, string AnimationName, out int TotalFramesInAnimation)//kind of depracaitng 
        {

            TotalFramesInAnimation = -1;
            for (int i = 0; i < animationContainer.Count; i++)
            {
                if (animationContainer[i].GetMaxFrames(AnimationName) > TotalFramesInAnimation)
                {
                    TotalFramesInAnimation = animationContainer[i].GetMaxFrames(AnimationName);//It seems silly , but in case the program appends the wrong Animation bit
                }
                int frameCount = animationContainer[i].GetFirstFrameWithSocket(AnimationName, SpecialSocketSetName);
                if (frameCount > -1)
                {
                    return frameCount;
                }

            }


            return -1;
        }

        public void SetFrameRateForAllPieces(float Rate)
        {
            Ref_Parentparentpiece.SetFrameRateForAllPieces(Rate);
        }


        /// <summary>
        /// Updated only when at least one animator accepts the requested animation.
        /// </summary>
        public string AnimationName_Copy;
        /// <summary>
        /// Set by any accepted PlayAnimation call, whether or not it was play-once, and cleared by
        /// CheckPlayOnceEnded when a completion arrives.
        /// </summary>
        bool WaitingForPlayOnlyOnce;
        /// <summary>
        /// True for exactly one update after any animator finishes a play-once animation.
        /// </summary>
        public bool PlayOnlyOnceAnimationJustCompleted_singleFrameBool;
        /// <summary>
        /// The first pass sends the state to every animator. The shared ref values collect whether
        /// a longest play-once part was found and its frame count. The second pass picks that part,
        /// and every animator then follows its timing for this animation.
        /// </summary>
        public void PlayAnimation(string AnimationName, bool PlayOnlyOnce = false)
        {
            int NewAnimationIndex = -1;
            bool DoesStateHaveAnimation = false;

            int HighestFramesPlayOnce = -1;
            bool FoundPieceWithHighestFrames = false;

            for (int i = 0; i < animationContainer.Count; i++)
            {
                if (animationContainer[i].SetNewAnimationState(AnimationName, ref NewAnimationIndex, PlayOnlyOnce, ref HighestFramesPlayOnce, ref FoundPieceWithHighestFrames) == true)
                {
                    DoesStateHaveAnimation = true;
                    WaitingForPlayOnlyOnce = true;
                }


            }

            // The first entry whose frame count equals the highest count is chosen. For example,
            // with counts 6, 10, 10 and a highest of 10, entry 1 is picked.
            if (FoundPieceWithHighestFrames == true)//there is the posibilty i did not add any pieces yet or none.
            {
                int ParentIndexofHighestPiece = -1;
                for (int i = 0; i < animationContainer.Count; i++)
                {
                    if (ParentIndexofHighestPiece == -1)
                    {
                        if (animationContainer[i].GetMaxFrames(AnimationName) == HighestFramesPlayOnce)
                        {
                            ParentIndexofHighestPiece = i;
                        }
                    }

                }

                // Converts the list position into that animator's own child index, the number
                // handed out by SetUpForSImplaeNavigation.
                ParentIndexofHighestPiece = animationContainer[ParentIndexofHighestPiece].GetThisChildIndex();//Because the index created on creation is not the animators index

                if (ParentIndexofHighestPiece != -1)
                {

                    for (int i = 0; i < animationContainer.Count; i++)
                    {
                        animationContainer[i].ForceSetParentIndexForAnimationsOfDifferentLengths(AnimationName, ParentIndexofHighestPiece);
                    }
                }
            }

            if (DoesStateHaveAnimation == false)
            {
                AnimationName = "DEFAULT";
            }
            else
            {
                AnimationName_Copy = AnimationName;
            }

        }

        /// <summary>
        /// Setting the moving state first starts an endless walk in the facing direction and plays
        /// WALK. The walk-to-location call then gives the movement a target.
        /// </summary>
        public void SetWalk(float MoveToThisLocation, float ModifyWalkSpeed = -1)
        {
            SetMovementState(Ref_Parentparentpiece, PixelCharacterMovementState.MovingToPointOrInfinite);
            Ref_Simple_movementcontroller.SetWalkToLocation_SetsSTateToWalking(Ref_Parentparentpiece, MoveToThisLocation, ModifyWalkSpeed);

        }

        /// <summary>
        /// For an endless walk, the direction flag is true when the target lies to the left of the
        /// current X. Nothing happens without the movement controller.
        /// </summary>
        public void SetTargetLocation(PixonaPiece Parentpixonapiece, float TargetX, bool IsEndlessWalk)
        {
            if (UsingMovementController == true)
            {
                if (IsEndlessWalk == true)
                {
                    Ref_Simple_movementcontroller.SetInfiniteWalkState(Parentpixonapiece, Parentpixonapiece.vLocation.X > TargetX);
                }
                else
                {
                    Ref_Simple_movementcontroller.SetWalkToLocation_SetsSTateToWalking(Parentpixonapiece, TargetX);
                }
            }
        }

        public void SetWalkSpeed(float NewSpeed, bool SetThisSpeedAsTheDefaultForAnimationMultiling = false)
        {
            Ref_Simple_movementcontroller.AdjustMovementSpeed(NewSpeed, SetThisSpeedAsTheDefaultForAnimationMultiling);

        }

        public void StopWalking()
        {
            Ref_Simple_movementcontroller.StopWalking();
        }


        /// <summary>
        /// The moving state walks endlessly in the direction given by the piece's X flip and plays
        /// WALK. Every other state plays IDLE if any animator has it, otherwise DEFAULT. Nothing
        /// happens without the movement controller.
        /// </summary>
        public void SetMovementState(PixonaPiece Parentpixonapiece, PixelCharacterMovementState _movementstate)
        {

            if (UsingMovementController == true)
            {
                if (_movementstate == PixelCharacterMovementState.MovingToPointOrInfinite)
                {
                    Ref_Simple_movementcontroller.SetInfiniteWalkState(Parentpixonapiece, Parentpixonapiece.GetXFlip());
                    PlayAnimation("WALK");
                }
                else
                {

                    if (HasIdleAnimation)
                    {
                        PlayAnimation("IDLE");
                    }
                    else
                    {
                        PlayAnimation("DEFAULT");
                    }


                }
            }
        }





        public float WalkSpeed_KindOfDepricated_needToRemove;


        public bool HasIdleAnimation;
        /// <summary>
        /// Flight is updated first so its offset is current. Both branches check for play-once
        /// completion. With a movement controller, reaching the walk target also switches to IDLE,
        /// or to DEFAULT when there is no IDLE.
        /// </summary>
        public override void UpdateComponent(PixonaPiece piece, Player player, ref Vector2 ThisPiece_vLocation, float scaleMultiplier, float DeltaTime, Vector2 AdditionalOffset)
        {
            if (Flies == true)
            {
                flightcontroller_LocalCompoonent.UpdateComponent(piece, player, ref ThisPiece_vLocation, scaleMultiplier, DeltaTime, AdditionalOffset);
            }

            if (UsingMovementController == true)
            {

                CheckPlayOnceEnded();


                if (Ref_Simple_movementcontroller.JustCompletedWalkingToTarget)
                {
                    if (HasIdleAnimation)
                    {
                        PlayAnimation("IDLE");
                    }
                    else
                    {
                        PlayAnimation("DEFAULT");
                    }

                }
            }
            else
            {
                CheckPlayOnceEnded();
            }


        }
        /// <summary>
        /// The flag is cleared before the check, so it stays true for only one update. It is raised
        /// only while a play-once wait is pending and some animator reports that it has just
        /// finished.
        /// </summary>
        void CheckPlayOnceEnded()
        {
            if (PlayOnlyOnceAnimationJustCompleted_singleFrameBool == true)
            {
                PlayOnlyOnceAnimationJustCompleted_singleFrameBool = false;
            }
            if (WaitingForPlayOnlyOnce == true)
            {
                for (int i = 0; i < animationContainer.Count; i++)
                {
                    if (animationContainer[i].Ref_pixelcharacteranimator.PlayOnlyOnceAnimationJustCompleted_singleFrameBool == true)
                    {
                        PlayOnlyOnceAnimationJustCompleted_singleFrameBool = true;
                        WaitingForPlayOnlyOnce = false;

                    }
                }
            }
        }

        public override void PreDrawComponent(PixonaPiece piece, Vector2 MasterMonsterPositionInScreenSpace, float ScaleMultiplier, SpriteBatch spritebatch, ref int Depth)
        {
        }



        /// <summary>
        /// Returns the frame of the first animator currently playing that animation, or -1 if none
        /// is.
        /// </summary>
        public int GetCurrentAnimationFrame(string AnimationName)
        {
            for (int i = 0; i < animationContainer.Count; i++)
            {
                if (animationContainer[i].Ref_pixelcharacteranimator.CurrentAnimation == AnimationName)
                {
                    return animationContainer[i].Ref_pixelcharacteranimator.GetCurrentFrameForThisAnimation(AnimationName);
                }
            }
            return -1;

        }

        /// <summary>
        /// With no name, returns the first socket of the first entry, so the list and its socket
        /// list must not be empty. With a name, returns the first socket of the first matching
        /// animator, or (-1,-1) if none matches.
        /// </summary>
        public Vector2 GetNativeSocket(string SpecificPieceName = "", bool ReturnAnyPositive = false)
        {
            if (SpecificPieceName == "")
            {
                return animationContainer[0].Ref_pixelcharacteranimator.Sockets_AtScale1[0];
            }
            else
            {
                for (int i = 0; i < animationContainer.Count; i++)
                {
                    if (animationContainer[i].Ref_pixelcharacteranimator.GetName() == SpecificPieceName)
                    {
                        return animationContainer[i].Ref_pixelcharacteranimator.Sockets_AtScale1[0];
                    }
                }
            }

            return new Vector2(-1, -1);


        }
        /// <summary>
        /// Searches every entry, or only the single entry at SpecialSocketDirevtAccessIndex when
        /// one is given, optionally filtered by animator name. It returns the first socket set with
        /// the requested name. When IterateToReturnAnyPositive is set, sets whose relative X is -1
        /// or less are skipped. If nothing matches, the socket is marked invalid and both positions
        /// are (-1,-1).
        /// </summary>
        public Vector2 GetCustomSocketInOrigin(string SpecialSocketSetName, out Vector2 SocketPositionInWorldSpace,
            out bool IsVallidSocket, string SpecificPieceName = "", bool IterateToReturnAnyPositive = false, int SpecialSocketDirevtAccessIndex = -1)
        {

            int StartIndex = 0;
            int EndIndex = animationContainer.Count;
            if (SpecialSocketDirevtAccessIndex != -1)
            {
                StartIndex = SpecialSocketDirevtAccessIndex;
                EndIndex = SpecialSocketDirevtAccessIndex + 1;
            }



            for (int i = StartIndex; i < EndIndex; i++)
            {
                if (SpecificPieceName != "")
                {

                    if (animationContainer[i].Ref_pixelcharacteranimator.GetName() == SpecificPieceName)
                    {
                        for (int SocketCount = 0; SocketCount < animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets.Count; SocketCount++)
                        {
                            if (animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketSetName == SpecialSocketSetName)
                            {

                                if (IterateToReturnAnyPositive == false)
                                {
                                    IsVallidSocket = animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].IsValidSocket;
                                    SocketPositionInWorldSpace = animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPositionInWorldSpace;
                                    return animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPosRelativeToOrigin;
                                }
                                else
                                {
                                    if (animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPosRelativeToOrigin.X > -1)
                                    {
                                        IsVallidSocket = animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].IsValidSocket;
                                        SocketPositionInWorldSpace = animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPositionInWorldSpace;
                                        return animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPosRelativeToOrigin;
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {

                    if (IterateToReturnAnyPositive == false)
                    {
                        for (int SocketCount = 0; SocketCount < animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets.Count; SocketCount++)
                        {
                            if (animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketSetName == SpecialSocketSetName)
                            {
                                IsVallidSocket = animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].IsValidSocket;
                                SocketPositionInWorldSpace = animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPositionInWorldSpace;
                                return animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPosRelativeToOrigin;
                            }
                        }
                    }
                    else
                    {
                        for (int SocketCount = 0; SocketCount < animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets.Count; SocketCount++)
                        {
                            // Only in this unnamed any-positive branch is a valid socket's world
                            // position moved by its ancestors' locations.
                            if (animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketSetName == SpecialSocketSetName && animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPosRelativeToOrigin.X > -1)
                            {
                                IsVallidSocket = animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].IsValidSocket;
                                SocketPositionInWorldSpace = animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPositionInWorldSpace;
                                if (IsVallidSocket == true)
                                {
                                    AddParentLocationRecursive(ref SocketPositionInWorldSpace, animationContainer[i].Ref_pixelcharacteranimator.ref_DirectParent);
                                }
                                return animationContainer[i].Ref_pixelcharacteranimator.SpecialAdditionalSockets[SocketCount].SocketPosRelativeToOrigin;
                            }

                        }

                    }



                }
            }

            IsVallidSocket = false;
            SocketPositionInWorldSpace = new Vector2(-1, -1);
            return new Vector2(-1, -1);


        }

        /// <summary>
        /// Adds the last-update location of each ancestor up the chain. For example, parents at
        /// (5,0) and (20,10) add (25,10).
        /// </summary>
        void AddParentLocationRecursive(ref Vector2 WorldSpaceLocation, Component_PixelCharacterAnimator ref_DirectParent)
        {
            if (ref_DirectParent != null)
            {
                WorldSpaceLocation += ref_DirectParent.VLocationOfPieceOnLastUpdate;
                AddParentLocationRecursive(ref WorldSpaceLocation, ref_DirectParent.ref_DirectParent);
            }
        }

        /// <summary>
        /// For each entry, the first socket set with the name is used. Each valid socket recorded
        /// for the animation is made relative to that frame's mount point and then scaled by the
        /// root scale. For example, socket (14,9), mount (10,5) and scale 3 give (12,12), keeping
        /// the frame number.
        /// </summary>
        public List<SocketAndFrame> GetRelativeSocketLocationForSpecificAnimation(string SocketSetName, string AnimationName)
        {
            List<SocketAndFrame> AllVallidSocketPositionsInPixelSpace = new List<SocketAndFrame>();
            for (int i = 0; i < animationContainer.Count; i++)
            {
                SocketCollection BaseSocket = getsocketSetByName(animationContainer[i], SocketSetName);
                if (BaseSocket != null)
                {
                    for (int SocketCount = 0; SocketCount < BaseSocket.socketdata.socketlocations_ByAnimation.Count; SocketCount++)
                    {
                        if (BaseSocket.socketdata.socketlocations_ByAnimation[SocketCount].AnimationName == AnimationName)//an issue with animation that is not full diframe length
                        {
                            List<SocketAndFrame> AllVallidSocketPositionsInWorldSpace = BaseSocket.socketdata.socketlocations_ByAnimation[SocketCount].GetAllVallidSockets();
                            if (AllVallidSocketPositionsInWorldSpace.Count > 0)
                            {
                                for (int ValidCount = 0; ValidCount < AllVallidSocketPositionsInWorldSpace.Count; ValidCount++)
                                {
                                    //non-scaled mount position
                                    Vector2 Anim = animationContainer[i].Ref_pixelcharacteranimator.GetMountPointForThisFrameAndAnimation(AnimationName, AllVallidSocketPositionsInWorldSpace[ValidCount].FrameNumber);
                                    AllVallidSocketPositionsInPixelSpace.Add(new SocketAndFrame((AllVallidSocketPositionsInWorldSpace[ValidCount].SocketLocation - Anim) * Ref_Parentparentpiece.scale, AllVallidSocketPositionsInWorldSpace[ValidCount].FrameNumber));
                                }
                            }
                        }
                    }
                }
            }
            return AllVallidSocketPositionsInPixelSpace;
        }

        /// <summary>
        /// Returns the first socket set with that name, or null when there is none.
        /// </summary>
        private SocketCollection getsocketSetByName(AnimationRenderer_AndPieceHolder _animationcontainer, string SpecialSocketSetName)
        {
            for (int i = 0; i < _animationcontainer.Ref_pixelcharacteranimator.SpecialAdditionalSockets.Count; i++)
            {
                if (_animationcontainer.Ref_pixelcharacteranimator.SpecialAdditionalSockets[i].SocketSetName == SpecialSocketSetName)
                {
                    return _animationcontainer.Ref_pixelcharacteranimator.SpecialAdditionalSockets[i];
                }
            }
            return null;
        }




    }



}
