/*
 * Moves a piece's location toward a target at a constant speed on each axis, in steps scaled by
 * DeltaTime. Each axis snaps onto the target once it would pass it. This means a diagonal move can
 * finish on one axis before the other, and the exact equality test at the top eventually holds.
 * SetUpMovementController supplies the speed; MoveToLocation and HardSetPosition only set the
 * target, and neither writes the location directly.
 */
using Microsoft.Xna.Framework;
using SEngine.Player;

namespace TorlaVo.Components.Animation
{
    public class Component_MovementController : ComponentBase
    {
        Vector2 TargetLocation;
        /// <summary>
        /// Per-axis speed per unit of DeltaTime; it stays zero until SetUpMovementController runs,
        /// so no motion happens before then.
        /// </summary>
        Vector2 DefaultMovementSpeed;
        MovementType movementtype;
        /// <summary>
        /// Set whenever a target is given and cleared on the first update that finds the location
        /// already equal to the target.
        /// </summary>
        bool IsMoving;

        /// <summary>
        /// Changes the location through the ref parameter. For example, with a speed of 100 and
        /// DeltaTime 0.016, X moves 1.6 per call until the clamp places it exactly on the target.
        /// </summary>
        public override void UpdateComponent(PixonaPiece piece, SEngine.Player.Player player, ref Vector2 ThisPiece_vLocation, float scaleMultiplier, float DeltaTime, Vector2 AdditionalOffset)
        {
            if (ThisPiece_vLocation != TargetLocation)
            {
                IsMoving = true;
                if (ThisPiece_vLocation.X < TargetLocation.X)
                {
                    ThisPiece_vLocation.X += DefaultMovementSpeed.X * DeltaTime;
                    if (ThisPiece_vLocation.X > TargetLocation.X)
                    {
                        ThisPiece_vLocation.X = TargetLocation.X;
                    }
                }
                else if (ThisPiece_vLocation.X > TargetLocation.X)
                {
                    ThisPiece_vLocation.X -= DefaultMovementSpeed.X * DeltaTime;
                    if (ThisPiece_vLocation.X < TargetLocation.X)
                    {
                        ThisPiece_vLocation.X = TargetLocation.X;
                    }
                }


                // Y:
                if (ThisPiece_vLocation.Y < TargetLocation.Y)
                {
                    ThisPiece_vLocation.Y += DefaultMovementSpeed.Y * DeltaTime;
                    if (ThisPiece_vLocation.Y > TargetLocation.Y)
                    {
                        ThisPiece_vLocation.Y = TargetLocation.Y;
                    }
                }
                else if (ThisPiece_vLocation.Y > TargetLocation.Y)
                {
                    ThisPiece_vLocation.Y -= DefaultMovementSpeed.Y * DeltaTime;
                    if (ThisPiece_vLocation.Y < TargetLocation.Y)
                    {
                        ThisPiece_vLocation.Y = TargetLocation.Y;
                    }
                }

            }
            else
            {
                if (IsMoving)
                {
                    IsMoving = false;
                }
            }
        }

        /// <summary>
        /// Like MoveToLocation, this sets only the target; the piece still travels there at
        /// DefaultMovementSpeed.
        /// </summary>
        public void HardSetPosition(Vector2 _Location)
        {
            TargetLocation = _Location;
            IsMoving = true;
        }

        public void MoveToLocation(Vector2 _Location)
        {
            IsMoving = true;
            TargetLocation = _Location;
        }

        public void SetUpMovementController(MovementType _movementtype, Vector2 _DefaultMovementSpeed)
        {
            movementtype = _movementtype;
            DefaultMovementSpeed = _DefaultMovementSpeed;
        }
    }
}
