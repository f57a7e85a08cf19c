/*
 * A cutscene event that walks an existing character to a new location. PlayEvent sets the target
 * and gives each piece the animated flag of its costume piece. UpdateEvent then steps the
 * character every frame until its location equals the target, which ends the event. A tap from the
 * first touch entry can interrupt the walk, and from then on the elapsed time is multiplied by the
 * skip multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;

namespace PixelCharacter.Cutscenes
{
    public class MoveSpawnedCharacterEvent: BaseEvent
    {

        #region private fields
        private Character characterToMove = null;

        private Vector2 newLocationForChar = Vector2.Zero;

        #endregion

        #region constructors
        public MoveSpawnedCharacterEvent
            (Character _characterToMove,
            Vector2 endLocation,
            float _walkSpeedOverride,
            bool _useWorldOffsetDraw,
            bool _canInterrupt,
            float interruptDelay = 0.0f)
        {
            eventData.canInterrupt = _canInterrupt;
            eventData.interruptDelay = interruptDelay;

            characterToMove = _characterToMove;

            newLocationForChar = endLocation;
        }
        #endregion

        #region public methods
        public override void EndEvent()
        {
            base.EndEvent();
        }

        public override void PlayEvent()
        {
            base.PlayEvent();

            characterToMove.TargetLocation = newLocationForChar;

            if (characterToMove.CharacterPieces != null)
            {
                foreach (CharacterPiece piece in characterToMove.CharacterPieces)
                {
                    piece.IsAnimating = piece.cosPiece.isAnimated;
                }
            }
        }

        public override void UpdateEvent(float DeltaTime, TouchInput touchInput)
        {
            base.UpdateEvent(DeltaTime, touchInput);

            if (eventData.startEvent && !eventData.eventFinished)
            {
                if (eventData.eventInterrupted)
                {
                    // Scaling the elapsed time makes the character cover ground faster once
                    // interrupted. The tap check below runs after this, so the speed-up begins on
                    // the following frame.
                    DeltaTime *= eventData.skipMultiplier;
                }

                if (touchInput.MultiTouchTapArray[0].X > 0 && eventData.canInterrupt && !eventData.eventInterrupted)
                {
                    InterruptEvent();
                    touchInput.EmptyTouchInput();
                }

                characterToMove.UpdateCharacter(DeltaTime);

                // The event ends only when location and target match exactly, so it keeps running
                // until UpdateCharacter lands the character on the target.
                if (characterToMove.vLocation == characterToMove.TargetLocation)
                {
                    EndEvent();
                }
            }
        }
        #endregion
    }
}
