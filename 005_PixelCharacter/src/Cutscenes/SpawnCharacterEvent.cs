using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using SEngine.Particles;
using SEngine.Input;
using SEngine;

namespace PixelCharacter.Cutscenes
{
    /// <summary>
    /// Spawns a predefined character at a location off camera, walks it to a predefined location over time, on scene start - eg: on screen then idle.
    /// </summary>
    public class SpawnCharacterEvent : BaseEvent
    {
        #region private fields

        /// <summary>
        /// Location to move character to
        /// </summary>
        private Vector2 targetLocation = Vector2.Zero;

        /// <summary>
        /// Character to spawn
        /// </summary>
        public Character character = null;

        /// <summary>
        /// Whether this event was interuppted by a touch
        /// </summary>
        private bool interruptedByTouch = false;

        /// <summary>
        /// Whether this event's character uses a character piece sheet or not
        /// </summary>
        private bool characterUsesCharacterPieces = false;
        #endregion

        #region constructors

        /// <summary>
        /// Spawn a character at a predefined location off camera and then move them on camera.
        /// </summary>
        /// <param name="spawnedCharacter"></param>
        /// <param name="vLocationToSpawn"></param>
        /// <param name="_targetLocation"></param>
        /// <param name="walkSpeedOverride"></param>
        /// <param name="rnd"></param>
        /// <param name="_canInterrupt"></param>
        /// <param name="_useWorldOffsetDraw"></param>
        /// <param name="delayBeforeInterrupt"></param>
        public SpawnCharacterEvent
            (Character spawnedCharacter,
            Vector2 vLocationToSpawn,
            Vector2 _targetLocation,
            float walkSpeedOverride,
            Random rnd,
            bool _canInterrupt,
            bool _useWorldOffsetDraw,
            float delayBeforeInterrupt = 0.0f)

        {
            // Both the current and target locations start at the spawn point so the character
            // stays put until PlayEvent gives it the real target.
            character = spawnedCharacter;

            targetLocation = _targetLocation;

            character.vLocation = vLocationToSpawn;
            character.TargetLocation = vLocationToSpawn;
            character.WalkSpeed = walkSpeedOverride;
            character.WillWorldOffsetDraw = _useWorldOffsetDraw;

            eventData.canInterrupt = _canInterrupt;
            eventData.interruptDelay = delayBeforeInterrupt;

            // Decided once here; setting CharacterPieces after construction does not change which
            // sheet the first DrawEvent overload uses.
            if (spawnedCharacter.CharacterPieces != null)
            {
                characterUsesCharacterPieces = true;
            }
        }
        #endregion

        #region public methods
        public override void PlayEvent()
        {
            base.PlayEvent();

            // The walk begins only now, so a character created early waits off camera at its spawn
            // point.
            character.TargetLocation = targetLocation;
        }

        public override void EndEvent()
        {
            // Snapping to the target covers any early end, so the character always finishes
            // standing exactly on the target location. It comes before the base call, whose
            // handler may start the next event and give the character a new target.
            character.SetCharacterToStanding();
            character.vLocation = targetLocation;
            character.TargetLocation = targetLocation;

            base.EndEvent();
        }

        public override void UpdateEvent(float DeltaTime, TouchInput touchInput)
        {
            base.UpdateEvent(DeltaTime, touchInput);

            if (eventData.startEvent && !eventData.eventFinished)
            {
                if (eventData.eventInterrupted)
                {
                    // A skipped spawn walk runs twenty times the skip multiplier, far faster than
                    // a skipped MoveSpawnedCharacterEvent, which uses the multiplier alone.
                    DeltaTime *= (eventData.skipMultiplier * 20.0f);
                }

                // Same single tap rule as the move event: first touch slot only, one interrupt per
                // event, and the tap is cleared so it does not also trigger other input.
                if (touchInput.MultiTouchTapArray[0].X > 0 && eventData.canInterrupt && !eventData.eventInterrupted)
                {
                    interruptedByTouch = true;
                    InterruptEvent();
                    touchInput.EmptyTouchInput();
                }

                character.UpdateCharacter(DeltaTime);

                // Exact vector equality; the event ends only when UpdateCharacter reaches the
                // target precisely.
                if (character.vLocation == character.TargetLocation)
                {
                    EndEvent();
                }
            }
        }

        public override void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset)
        {
            // Nothing is drawn before the event starts, so the character is not shown at its spawn
            // point ahead of time.
            if (eventData.startEvent)
            {
                if (characterUsesCharacterPieces)
                {
                    character.DrawCharacter(spriteBatch,
                    characterPiecesSheet,
                    offset,
                    true,
                    true,   // draw this default character
                    false,   // no colour mask
                    true); // ignore character light
                }
                else
                {
                    character.DrawCharacter(spriteBatch,
                    fullCharacterSheet,
                    offset,
                    true,
                    true,   // draw this default character
                    false,   // no colour mask
                    true); // ignore character light
                }
            }
        }

        /// <summary>
        /// Both branches draw with the same batch and texture chosen by spriteBatchToUse and
        /// textureToUse, so here the piece sheet flag makes no difference.
        /// </summary>
        public override void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            if (eventData.startEvent)
            {
                if(characterUsesCharacterPieces)
                {
                    character.DrawCharacter(spriteBatchList[(int)spriteBatchToUse],
                    textureList[(int)textureToUse],
                    offset,
                    true,
                    true,   // draw this default character
                    false,   // no colour mask
                    true); // ignore character light
                }
                else
                {
                    character.DrawCharacter(spriteBatchList[(int)spriteBatchToUse],
                    textureList[(int)textureToUse],
                    offset,
                    true,
                    true,   // draw this default character
                    false,   // no colour mask
                    true); // ignore character light
                }

            }
        }
        #endregion
    }
}
