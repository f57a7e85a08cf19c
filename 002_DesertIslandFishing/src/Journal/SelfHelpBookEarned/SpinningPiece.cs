/*
 * Draws one ray of the award burst. It is a 176x1024 strip from the device texture, rotated about
 * its top-right corner to its slot in the fan, with its alpha pulsing at a random speed.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Post_Data;
using SEngine.Lerp;

namespace DesertIslandFishing.Journal.SelfHelpBookEarned
{
    class SpinningPiece : GameObject
    {
        float AlphaCycleSpeed;
        public SpinningPiece(int Index, int TotalOfThings, ObjectType_Reveal revealtype)
        {
            DrawRect = new Rectangle(848, 0, 176, 1024);
            // The top-right origin is the point all rays meet at when they share a location.
            SetDrawOriginToPoint(DrawOriginPosition.TopRight);

            AlphaCycleSpeed = MathStuff.getRandomFloat(1f, 2.5f, Game1.Rnd);

            // Each piece sits at its share of a full turn in radians. With 16 pieces, index 4 sits
            // at 6.28318 / 16 × 4 ≈ 1.571.
            Rotation = 6.28318f / TotalOfThings;
            Rotation *= Index;

            if (revealtype == ObjectType_Reveal.Catch)
            {
                SetAlpha(false, 0.9f, 0, 0.5f);
            }
        }

        public void UpdateSpinningPiece(float DeltaTime)
        {
            AlphaCycle(AlphaCycleSpeed,0.5f,0.2f);
            UpdateColours(DeltaTime);
        }

        /// <summary>
        /// The shared extra rotation is added only for this draw, then restored, so the piece's
        /// base angle never drifts.
        /// </summary>
        public void DrawSpinningPiece(float ExtraRotation, Vector2 Offset)
        {
            float OriginalRotation = Rotation;

            Rotation += ExtraRotation;

            Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Offset);

            Rotation = OriginalRotation;
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(1f);
            if (Orientation.IsLandscape)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }
}
