/*
 * Moves a piece along X by WalkSpeed times DeltaTime each update. It either walks without end in
 * the direction its X flip faces, or walks toward a target X and stops exactly on it.
 * SetInfiniteWalkState and SetWalkToLocation_SetsSTateToWalking start movement and set the facing,
 * and StopWalking halts it. UpdateComponent applies each step and raises
 * JustCompletedWalkingToTarget for the single update in which the target is reached.
 */
using TorlaVo.PixelCharacter;
using SEngine;
using SEngine.Player;

namespace TorlaVo.Components.PixelCharacter
{
    internal class Component_PixelCharacterBasicMovementController : ComponentBase
    {

        public PixelCharacterMovementState movementstate = PixelCharacterMovementState.NotAssigned;
        public float WalkSpeed = 0;

        float MovementMultiplier = 0;
        bool MovementSpeedImapctsAnimationSpeed;
        float MovementSpeedAnimationDifferential = 1;
        float DefaultWalkSpeed;
        public float TargetXLocation;
        bool UsingTargetX = false;

        /// <summary>
        /// Cleared at the start of every update, so it is true for one update only.
        /// </summary>
        public bool JustCompletedWalkingToTarget = false;

        /// <summary>
        /// Stores the speeds and starts in the stopped state.
        /// </summary>
        public Component_PixelCharacterBasicMovementController(float FrameRate, PixonaPiece pixonapiece_WithAllChildren, float _WalkSpeed, bool LetWalkSpeedImpactAnimationrate = true, float _MovementSpeedAnimationDifferential = 1)
        {

            DefaultWalkSpeed = _WalkSpeed;

            MovementSpeedImapctsAnimationSpeed = LetWalkSpeedImpactAnimationrate;
            MovementSpeedAnimationDifferential = _MovementSpeedAnimationDifferential;
            WalkSpeed = _WalkSpeed;
                                 
            StopWalking();
        }



        /// <summary>
        /// Can also record the new speed as the default.
        /// </summary>
        public void AdjustMovementSpeed(float NewWalkSpeed, bool SetDefaultForANimationSpeedMultiplier = false)
        {
            WalkSpeed = NewWalkSpeed;
            if (SetDefaultForANimationSpeedMultiplier)
            {
                DefaultWalkSpeed = WalkSpeed;
            }
        }
        //MAIN WALK STATE MANAGER FUNCTION
        public void SetInfiniteWalkState(PixonaPiece Parentpixonapiece, bool XFlip_MovingLeft)
        {

            UsingTargetX = false;
            movementstate = PixelCharacterMovementState.MovingToPointOrInfinite;

            Parentpixonapiece.SetXFlip(XFlip_MovingLeft);
        }



        /// <summary>
        /// Facing follows the target's side of the current X; an equal X leaves facing unchanged. A
        /// ModifyWalkSpeed of -1 keeps the current speed, and any other value replaces WalkSpeed
        /// until changed again.
        /// </summary>
        public void SetWalkToLocation_SetsSTateToWalking(PixonaPiece Parentpixonapiece, float WalkHere, float ModifyWalkSpeed = -1)
        {

            UsingTargetX = true;

            TargetXLocation = WalkHere;

            movementstate = PixelCharacterMovementState.MovingToPointOrInfinite; //moving to


            if (TargetXLocation > Parentpixonapiece.vLocation.X)
                Parentpixonapiece.SetXFlip(false);
            else if (TargetXLocation < Parentpixonapiece.vLocation.X)
                Parentpixonapiece.SetXFlip(true);

            if (ModifyWalkSpeed != -1)
            {
                WalkSpeed = ModifyWalkSpeed;
            }

        }




        public void StopWalking()
        {
            movementstate = PixelCharacterMovementState.Stopped_Static;
        }




        public override void UpdateComponent(PixonaPiece piece, Player player, ref Microsoft.Xna.Framework.Vector2 ThisPiece_vLocation, float scaleMultiplier, float DeltaTime, Microsoft.Xna.Framework.Vector2 AdditionalOffset)
        {


       
            JustCompletedWalkingToTarget = false;
            if (movementstate == PixelCharacterMovementState.MovingToPointOrInfinite)
            {

                // With a target, direction comes from the target's side; without one, a flipped
                // piece walks toward negative X.
                float multipliier = 1;
                if (UsingTargetX)
                {
                    if (piece.vLocation.X > TargetXLocation)
                    {
                        multipliier = -1;
                    }
                }
                else
                {

                    //Flip determines direction of travel
                    if (piece.GetXFlip() == true)
                        multipliier = -1;

                }

                // Recording which side of the target the piece was on lets an overshoot be caught
                // as a change of side. Example: X 10, target 12, speed 60, DeltaTime 0.05 moves to
                // 13. The side changes, so X snaps to 12, walking stops and the flag is set. A
                // piece already at 12 steps to 15 and snaps back at once.
                bool PreMovementEdgeCaseChecked = piece.vLocation.X > TargetXLocation;

                piece.vLocation.X += WalkSpeed * DeltaTime * multipliier;



                if (UsingTargetX == true)
                {
                    //Edge case check so movement doesnt go over
                    if ((piece.vLocation.X > TargetXLocation) != PreMovementEdgeCaseChecked)
                    {
                        piece.vLocation.X = TargetXLocation;
                        movementstate = PixelCharacterMovementState.Stopped_Static;

                        JustCompletedWalkingToTarget = true;
                    }
                }

            }
        }



    }
}
