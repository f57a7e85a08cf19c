/*
 * Moves a whole piece by the motion of its movement tracks. Each update sums how far every track's
 * CurrentOffset moved since the previous update, mirrors that sum horizontally when the piece is
 * flipped, and adds it, scaled, to the piece's location.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace TorlaVo.Components.Animation.PieceBased.Sub
{
    class MovementController
    {

        List<AnimationEntryDataObject> movementObjects;
        Vector2 TotalMotionThisFrame;


        public MovementController()
        {

            movementObjects = new List<AnimationEntryDataObject>();

        }

        public void AddAnimation(string PieceName, string MovementData)
        {

            AnimationEntryDataObject animationEntryDataObject = new AnimationEntryDataObject(PieceName, MovementData);

            movementObjects.Add(animationEntryDataObject);

        }

        public void StartAnimation()
        {
            for (int i = 0; i < movementObjects.Count; i++)
            {
                movementObjects[i].StartAnimation();
            }

        }

        public void UpdateMovementController(float PercentThroughANimation, PixonaPiece Parentpiece, bool ForceComplete)
        {
            TotalMotionThisFrame = Vector2.Zero;
            for (int i = 0; i < movementObjects.Count; i++)
            {
                Vector2 holder = movementObjects[i].CurrentOffset;
                movementObjects[i].UpdateAnimation(PercentThroughANimation, ForceComplete);
                // Only the change is applied. An offset going from (2,0) to (5,0) adds (3,0); that
                // becomes (-3,0) when the piece is flipped, and (-6,0) at a uniform scale of 2.
                TotalMotionThisFrame += (movementObjects[i].CurrentOffset - holder);
            }
            if (Parentpiece.GetXFlip())
            {
                TotalMotionThisFrame.X *= -1.0f;
            }
            Parentpiece.vLocation += TotalMotionThisFrame * Parentpiece.scale;
        }



    }
}
