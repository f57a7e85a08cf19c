/*
 * Draws the ray burst behind an award. Sixteen `SpinningPiece`s are spaced evenly around one
 * point. Each piece runs its own alpha cycle, and the whole fan turns together through
 * `MaterRotation`.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.Post_Data;
using SEngine.Lerp;
using DesertIslandFishing.GiveItem;

namespace DesertIslandFishing.Journal.SelfHelpBookEarned
{
    class SpinningBG
    {
        SpinningPiece[] spinningpieces;
        float MaterRotation;
        float RotationSPeed;
        public SpinningBG(ObjectType_Reveal revealtype)
        {
            int TotalOfThings = 16;
            spinningpieces = new SpinningPiece[TotalOfThings];
            for (int i = 0; i < TotalOfThings; i++)
            {
                spinningpieces[i] = new SpinningPiece(i, TotalOfThings, revealtype);
            }

            RotationSPeed = 1;
            // Catch reveals turn at half speed, 0.5 instead of 1 per second.
            if (revealtype == ObjectType_Reveal.Catch)
            {
                RotationSPeed = 0.5f;
            }
        }
        public void UpdateSpinningBG(float DeltaTime)
        {
            for (int i = 0; i < spinningpieces.Length; i++)
            {
                spinningpieces[i].UpdateSpinningPiece(DeltaTime);
            }
            MaterRotation += DeltaTime * RotationSPeed;
        }
        public void DrawSpinningBG(Vector2 Offset)
        {
            for (int i = 0; i < spinningpieces.Length; i++)
            {
                // The colour is reset on every draw, so any tint set on a piece elsewhere is
                // overwritten.
                spinningpieces[i].SetAllColours(1f, 1f, 0.6f);
                spinningpieces[i].DrawSpinningPiece(MaterRotation, Offset);
            }
        }
        public void SetPositionsOnRotate(Vector2 Position)
        {
            for (int i = 0; i < spinningpieces.Length; i++)
            {
                spinningpieces[i].SetPositionsOnRotate();
                // Every piece shares one location; they differ only in angle.
                spinningpieces[i].vLocation = Position;
            }
        }
    }
}
