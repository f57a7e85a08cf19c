/*
 * Builds and runs the outfit editing screen: a preview of the character being dressed, plus cancel
 * and confirm buttons that slide in and out. ScreenUIManager owns one EditedCharacterUI and one
 * UIButtons, copies its position into both before updating them each frame, and draws the
 * character before the buttons. The two children never call each other. Both subscribe to the
 * shared event manager: an OUTFIT_CHANGED event makes the preview apply the chosen piece and makes
 * the buttons slide in. The buttons' own taps fire RESTORE_OUTFIT_TAPPED or CONFIRM_OUTFIT_TAPPED
 * back to the preview, and confirming fires EDITING_COMPLETE with the changer's last committed
 * outfit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
using System.Collections.Generic;
using PixelCharacter.Costumes;
using SEngine;
using SEngine.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.FileInOut;
namespace PixelCharacter.CustomisationScreen
{
    class ScreenUIManager
    {
        EditedCharacterUI editCharacterUI;

        UIButtons editorButtons;

        public Vector2 vLocation;

        /// <summary>
        /// Each public constructor supplies one kind of font and passes null for the other, so the
        /// private constructor receives either a sprite font or a SpringFont.
        /// </summary>
        public ScreenUIManager(SpriteFont spriteFont, CharacterProfile playerProfile, CostumeData cosData, SkeletonData
            skelData, Random rnd) : this(spriteFont, null, playerProfile, cosData, skelData, rnd) { }

        public ScreenUIManager(SpringFont springFont, CharacterProfile playerProfile, CostumeData cosData, SkeletonData
    skelData, Random rnd) : this(null, springFont, playerProfile, cosData, skelData, rnd) 
        {
        }

        private ScreenUIManager(SpriteFont spriteFont, SpringFont springFont, CharacterProfile playerProfile, CostumeData cosData, SkeletonData
            skelData, Random rnd)
        {
            // When no sprite font is given, the preview is built with null in its place and the
            // buttons get the SpringFont.
            if (spriteFont != null)
            {
                editCharacterUI = new EditedCharacterUI(spriteFont, playerProfile, cosData, skelData, rnd, springFont);
                editorButtons = new UIButtons(spriteFont, springFont);
                return;
            }
            editCharacterUI = new EditedCharacterUI(null, playerProfile, cosData, skelData, rnd, springFont);
            editorButtons = new UIButtons(spriteFont, springFont);

        }

        public void UpdateScreenUIManager(float deltaTime, TouchInput touchInput)
        {
            // The position is pushed down before the children update, so a change to vLocation
            // shows in both on the same frame.
            editCharacterUI.vLocation = vLocation;
            editorButtons.vLocation = vLocation;

            editCharacterUI.UpdateEditCharacterUI(deltaTime,  touchInput);

            editorButtons.UpdateEditorButtons(deltaTime,touchInput);
        }


        public void DrawScreenUIManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D characterSheet,
            Texture2D HUDSheet, Texture2D HUDCommon,SpriteFont spriteFont, SpringFont springFont)
        {
            editCharacterUI.DrawEditCharacterUI(pointspritebatch, characterSheet );

            editorButtons.DrawEditorButtons(pointspritebatch, SpriteSheet, HUDCommon, spriteFont, springFont);
        }

    }

    /// <summary>
    /// Preview of the character being edited. It keeps a CharacterPieceChanger whose stored default
    /// outfit is what a restore goes back to, and it reacts to outfit events from the shared event
    /// manager.
    /// </summary>
    class EditedCharacterUI
    {
        CharacterPieceChanger changer;
        Character currentlyEditedCharacter;
        Random rndRef;
        public Vector2 vLocation;
        bool saveOutfitToPlayerData = false;
        CostumeData cosDataRef;
        SkeletonData skelDataRef;
        public CharacterProfile mostRecentlyUpdatedProfile;

        public EditedCharacterUI(SpriteFont GameFont, CharacterProfile playerProfile, CostumeData cosData, SkeletonData skelData, Random rnd,SpringFont springFont= null)
        {
            // The character must exist before SetDefaultOutfit below records its outfit, so
            // loading comes first.
            LoadPlayerProfileAndCharacter(playerProfile, cosData, skelData, rnd);

            rndRef = rnd;
            cosDataRef = cosData;
            skelDataRef = skelData;

            changer = new CharacterPieceChanger();
            changer.SetDefaultOutfit(currentlyEditedCharacter);


            // Registers with the static event manager, which holds OnNewEvent from construction
            // on.
            CustomisationScreenMasterManager.eventManager.RegisterSubscriber(OnNewEvent);
        }

        public void LoadPlayerProfileAndCharacter(CharacterProfile playerProfile, CostumeData cosData, SkeletonData skelData, Random rnd)
        {
            CharacterProfile characterProfile = new CharacterProfile(playerProfile);
            if (characterProfile != null)
            {
                // Converts the profile's stored pieces into base data with the given skeleton and
                // costume definitions; SetUpCharacterPieces then builds the character's pieces
                // from that array.
                List<CharacterPiecesBaseData> characterBaseData = playerProfile.AsCharacterPieceBaseData(skelData, cosData);

                float characterHeight = 8;
                // The same height of 8, frame count of 4 and 0.08F value go to both this
                // constructor and SetUpCharacterPieces; keep the two calls matching if either
                // changes.
                currentlyEditedCharacter = new Character(new Rectangle(1, 1, 1, 1), rnd, characterHeight, 25f, 1f, false, 4, 0.08F, null);
                int animationFrameCount = 4;
                currentlyEditedCharacter.SetUpCharacterPieces(characterBaseData.ToArray(), characterHeight, animationFrameCount, 0.08F, 1, rnd);
                // The centre of the reference screen is only a starting spot;
                // UpdateEditCharacterUI overwrites both positions with vLocation on every frame.
                currentlyEditedCharacter.vLocation = currentlyEditedCharacter.TargetLocation = new Vector2(Sengine.ReferenceScreenRes.X*0.5f, Sengine.ReferenceScreenRes.Y*0.5f);

            }

        }

        /// <summary>
        /// For OUTFIT_CHANGED, data must be a SelectablePiece, or the cast throws. Events other
        /// than the three handled here are ignored.
        /// </summary>
        void OnNewEvent(EventType eventType, object data)
        {

            if (eventType == EventType.OUTFIT_CHANGED)
            {
                SelectablePiece selChanged = ((SelectablePiece)data);
                changer.HandleNewCostumePieceChange(ref currentlyEditedCharacter, selChanged.PieceType, selChanged.Index, cosDataRef, skelDataRef, rndRef);
                return;
            }

            if(eventType== EventType.RESTORE_OUTFIT_TAPPED)
            {
                // Returns the character to the outfit last stored by SetDefaultOutfit: the one
                // loaded at construction, or the last confirmed one.
                changer.RestoreOutfitToDefault(ref currentlyEditedCharacter, rndRef);
                return;
            }

            if(eventType == EventType.CONFIRM_OUTFIT_TAPPED)
            {
                // The confirmed outfit becomes the new default first, so a later restore returns
                // to it rather than to the loaded outfit; then EDITING_COMPLETE carries the
                // changer's committed outfit to listeners.
                changer.SetDefaultOutfit(currentlyEditedCharacter);

                CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.EDITING_COMPLETE, changer.RetrieveLastCommitedOutfit(cosDataRef));
                return;
            }
        }

        /// <summary>
        /// Bounds are inclusive, and Y grows downward, so topLeft holds the smaller coordinates.
        /// Example: with topLeft (0,0) and bottomRight (10,10), (10,10) is inside and (11,5) is
        /// outside.
        /// </summary>
        internal static bool StolenPointVsAABB(Vector2 _p, Vector2 _topLeft, Vector2 _bottomRight)
        {
            if (_p.Y < _topLeft.Y)
            {
                return false;
            }

            if (_p.Y > _bottomRight.Y)
            {
                return false;
            }

            if (_p.X < _topLeft.X)
            {
                return false;
            }

            if (_p.X > _bottomRight.X)
            {
                return false;
            }

            return true;
        }

        public void UpdateEditCharacterUI(float deltaTime, TouchInput touchInput)
        {

            if (currentlyEditedCharacter != null)
            {
                // Both the current and the target position follow vLocation, so the preview moves
                // with the screen without easing.
                currentlyEditedCharacter.vLocation = currentlyEditedCharacter.TargetLocation= vLocation;

                //If you tapped, update the flip facing;
                if (touchInput.MultiTouchTapArray[0].X > 0)
                {
                    // Only a first touch with X above zero counts as a tap, so a tap at X = 0 is
                    // ignored. The hit box spans GetMaxWidth on either side of the character and
                    // 1.5 times its height above vLocation, which is treated as its feet.
                    float halfWidth = currentlyEditedCharacter.GetMaxWidth(false, false);

                    Vector2 topLeft = new Vector2(currentlyEditedCharacter.vLocation.X - halfWidth, currentlyEditedCharacter.vLocation.Y - (1.5F * currentlyEditedCharacter.GetHeightOfCharacter()));

                    Vector2 bottomRight = new Vector2(currentlyEditedCharacter.vLocation.X + halfWidth, currentlyEditedCharacter.vLocation.Y);

                    if (StolenPointVsAABB(touchInput.MultiTouchTapArray[0], topLeft, bottomRight))
                    {
                        // Toggles facing: 1 becomes -1, and any other value becomes 1.
                        if (currentlyEditedCharacter.FacingRightMultiplier == 1)
                        {
                            currentlyEditedCharacter.FacingRightMultiplier = -1;
                        }
                        else
                        {
                            currentlyEditedCharacter.FacingRightMultiplier = 1;
                        }
                    }

                }


                //Character UI Animations for updating COLOURS
                currentlyEditedCharacter.UpdateColours(deltaTime);
                // Each piece has its own colour animation besides the character's, so both must be
                // stepped.
                for (int i = 0; i < currentlyEditedCharacter.CharacterPieces.Count; i++)
                {
                    currentlyEditedCharacter.CharacterPieces[i].UpdateColours(deltaTime);
                }
            }
        }

        public void DrawEditCharacterUI(SpriteBatch pointspritebatch, Texture2D CostumeSheet)
        {
            if (currentlyEditedCharacter != null) 
            { 
                currentlyEditedCharacter.DrawCharacter(pointspritebatch, CostumeSheet, Vector2.Zero, false, true, false, true);
            }
        }
    }


    /// <summary>
    /// Cancel and confirm buttons whose vertical offsets are eased by float lerpers. An offset of 0
    /// is the resting place and 2000 the put-away one, and a third lerper moves between the same
    /// two values opposite to them.
    /// </summary>
    class UIButtons
    {
        SubPieceButton cancelOutfitChangesButton;
        SubPieceButton confirmCurrentOutfitButton;
        LerpHandler_Float backButtonLerper;
        LerpHandler_Float cancelButtonLerper;
        LerpHandler_Float confirmButtonLerper;

        float yPositionForButton = 490;
        bool isPlayerOnFirstPlaythrough;

        public Vector2 vLocation;

        public UIButtons(SpriteFont spriteFont, SpringFont springFont)
        {
            string text = "";
            if (isPlayerOnFirstPlaythrough)
            {
                text = "NEXT";
            }
            else
            {
                text = "BACK";
            }
            if (spriteFont != null)
            {
                // The position given here is replaced on every update by vLocation plus (100, 70)
                // for confirm or (-100, 70) for cancel.
                confirmCurrentOutfitButton = new SubPieceButton(null, spriteFont,springFont, "DONE",4f,CustomisationDrawRectData.confirmCancelButtonsMiddleScale , new Vector2(Sengine.ReferenceScreenRes.X * 0.5F+100, yPositionForButton)
                    , CustomisationScreenMasterManager.buttonBorderThickness, CustomisationScreenMasterManager.mainColour, CustomisationScreenMasterManager.frameColour, CustomisationScreenMasterManager.textColour, true);
                cancelOutfitChangesButton = new SubPieceButton(null, spriteFont, springFont, "CANCEL", 4f, CustomisationDrawRectData.confirmCancelButtonsMiddleScale, new Vector2(Sengine.ReferenceScreenRes.X * 0.5F - 100, yPositionForButton)
                    , CustomisationScreenMasterManager.buttonBorderThickness, CustomisationScreenMasterManager.mainColour, CustomisationScreenMasterManager.frameColour, CustomisationScreenMasterManager.textColour, true);
                
            }
            else
            {
                confirmCurrentOutfitButton = new SubPieceButton(null, spriteFont, springFont, "DONE", 4f, CustomisationDrawRectData.confirmCancelButtonsMiddleScale, new Vector2(Sengine.ReferenceScreenRes.X * 0.5F + 100, yPositionForButton)
                    , CustomisationScreenMasterManager.buttonBorderThickness, CustomisationScreenMasterManager.mainColour, CustomisationScreenMasterManager.frameColour, CustomisationScreenMasterManager.textColour, true);
                cancelOutfitChangesButton = new SubPieceButton(null, spriteFont, springFont, "CANCEL", 4f, CustomisationDrawRectData.confirmCancelButtonsMiddleScale, new Vector2(Sengine.ReferenceScreenRes.X * 0.5F - 100, yPositionForButton)
                    , CustomisationScreenMasterManager.buttonBorderThickness, CustomisationScreenMasterManager.mainColour, CustomisationScreenMasterManager.frameColour, CustomisationScreenMasterManager.textColour, true);
            }
            CreateLerpers();

            DoInitialLerpOnScreenEnter();

            CustomisationScreenMasterManager.eventManager.RegisterSubscriber(OnNewEvent);
        }

        /// <summary>
        /// All three offsets start at 2000 with no motion, so nothing slides until a SetLerp call.
        /// </summary>
        void CreateLerpers()
        {
            backButtonLerper = new LerpHandler_Float();
            backButtonLerper.Value = backButtonLerper.TargetValue = 2000;

            cancelButtonLerper = new LerpHandler_Float();
            cancelButtonLerper.Value = cancelButtonLerper.TargetValue = 2000;

            confirmButtonLerper = new LerpHandler_Float();
            confirmButtonLerper.Value = confirmButtonLerper.TargetValue = 2000;
        }

        private void DoInitialLerpOnScreenEnter()
        {
            // Only the back lerper slides in at the start; cancel and confirm stay at 2000 until
            // an outfit change arrives.
            backButtonLerper.SetLerp(true, backButtonLerper.Value, 0, 3, false);
        }

        private void OnNewEvent(EventType eventType, object data)
        {
            if (eventType == EventType.OUTFIT_CHANGED)
            {
                BringOnCancelConfirmButtons();
                return;
            }
        }

        private void BringOnCancelConfirmButtons()
        {
            // Cancel and confirm slide to 0 while the back lerper goes to 2000; BringOnBackButton
            // below is the exact reverse.
            backButtonLerper.SetLerp(true, backButtonLerper.Value, 2000, 3, false);
            cancelButtonLerper.SetLerp(true, cancelButtonLerper.Value, 0, 3, false);
            confirmButtonLerper.SetLerp(true, confirmButtonLerper.Value, 0, 3, false);
        }

        private void BringOnBackButton()
        {
            backButtonLerper.SetLerp(true, backButtonLerper.Value, 0, 3, false);         
            cancelButtonLerper.SetLerp(true, cancelButtonLerper.Value, 2000, 3, false);
            confirmButtonLerper.SetLerp(true, confirmButtonLerper.Value, 2000, 3, false);
        }

        void RestoreOutfitTapped()
        {
            // The event is fired before the buttons slide away, so the preview restores the outfit
            // on this same tap.
            CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.RESTORE_OUTFIT_TAPPED, null);
            BringOnBackButton();
        }

        void ConfirmOutfitTapped()
        {
            CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.CONFIRM_OUTFIT_TAPPED, null);
            BringOnBackButton();
        }

        void PressedBackTapped()
        {
            if (isPlayerOnFirstPlaythrough)
            {
                Console.WriteLine("EDITING COMPLETE CALLED");
                CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.EDITING_COMPLETE, isPlayerOnFirstPlaythrough);
                return;
            }

            CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.BACK_TAPPED, isPlayerOnFirstPlaythrough);
            return;
        }

        public void UpdateEditorButtons(float deltaTime, TouchInput touchInput)
        {
            // The lerpers step first, so the offsets passed to the buttons below are this frame's.
            backButtonLerper.UpdateLerpHandler(deltaTime);
            cancelButtonLerper.UpdateLerpHandler(deltaTime);
            confirmButtonLerper.UpdateLerpHandler(deltaTime);

            bool finishedDrawingCancelButton;
            bool finishedDrawingConfirmButton;
            bool pressedBackButton = false;

            cancelOutfitChangesButton.buttonFrame.middlePiece.vLocation = vLocation+ new Vector2(-100, 70);
            confirmCurrentOutfitButton.buttonFrame.middlePiece.vLocation = vLocation+ new Vector2(100, 70);
            
            cancelOutfitChangesButton.OnUpdate(touchInput, deltaTime, out finishedDrawingCancelButton, new Vector2(0, cancelButtonLerper.Value));
            confirmCurrentOutfitButton.OnUpdate(touchInput, deltaTime, out finishedDrawingConfirmButton, new Vector2(0, confirmButtonLerper.Value));

            // A button that reports finished while its lerper is still moving is ignored, so taps
            // during a slide do nothing.
            if (cancelButtonLerper.Value != cancelButtonLerper.TargetValue)
                finishedDrawingCancelButton = false;

            if (confirmButtonLerper.Value != confirmButtonLerper.TargetValue)
                finishedDrawingConfirmButton = false;
            // Cancel is checked first; if both buttons report finished on one frame, only the
            // restore runs.
            if (finishedDrawingCancelButton)
            {
                RestoreOutfitTapped();
                return;
            }
            if (finishedDrawingConfirmButton)
            {
                ConfirmOutfitTapped();
                return;
            }
        }

        public void DrawEditorButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont,SpringFont springFont = null)
        {
            // The same lerped offsets that were passed to OnUpdate are used for drawing.
            cancelOutfitChangesButton.OnDraw(pointspritebatch, SpriteSheet, HUDCommon, GameFont, new Vector2(0, cancelButtonLerper.Value),springFont);
            confirmCurrentOutfitButton.OnDraw(pointspritebatch, SpriteSheet, HUDCommon, GameFont, new Vector2(0, confirmButtonLerper.Value),springFont);
        }
    }
}
