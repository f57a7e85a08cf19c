/*
 * One of the ten segments of the level-up bar. The index passed to the constructor offsets its
 * draw origin so that segments share one draw Position but sit 5 units apart. SetFull picks its
 * look (full, pending bonus or empty), and bonus segments pulse in UpdateBarContentsPiece.
 */
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using SEngine;

namespace DesertIslandFishing.LevelUp.LevelUpBar
{
    class BarContentsPiece : GameObject
    {
        int ChunkIndex;
        bool IsBonus;
        bool Deactivated;

        public BarContentsPiece(int IndexForEntry)
        {
            // Origin offsets for index 2: X = 2 * -5 - 3 = -13 and Y = -17, so each segment is
            // shifted 5 units further than the one before.
            DrawOrigin.Y = -17f;
            ChunkIndex = IndexForEntry;
            DrawOrigin.X = IndexForEntry * -5f;
            DrawOrigin.X -= 3f;
            DrawRect = new Rectangle(234, 82, 9, 12);
        }
        public void SetFull(bool IsFull,bool _IsBonus)
        {
            // Reset on every call so a segment that was a bonus stops pulsing once it becomes full
            // or empty; IsFull wins over _IsBonus.
            IsBonus = false;
            if (IsFull == true)
            {
                SetAlpha(1);
                SetAllColours(0.5f,0.5f,0.8f);
            }
            else if(_IsBonus == true)
            {
                IsBonus = true;
                SetAlpha(1);
                SetAllColours(0.5f, 0.8f, 0.6f);
            }
            else
            {
                SetAlpha(0.6f);
                SetAllColours(0.5f, 0.5f, 0.5f);
            }
        }
        public void DeactivateForMax(bool WillDeactivate)
        {
            Deactivated = WillDeactivate;
        }
        public void UpdateBarContentsPiece(float DeltaTime)
        {
            if (IsBonus == true)
            {
                // Only bonus segments animate; full and empty segments keep the alpha SetFull gave
                // them.
                AlphaCycle(0.3f, 1f, 0.5f);
                UpdateColours(DeltaTime);
            }
        }
        public void DrawBarContentsPiece(Vector2 Position)
        {
            // A deactivated segment is skipped when drawing but still updated.
            if (Deactivated == false)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.Device, Position);
            }
        }
        public void SetPositionsOnRotte()
        {
            scale = OrientationMath.GetScaleToMatchRotation(3, false);
            if (Orientation.IsLandscape == true)
            {
                scale *= FlagSettings.ScaleFactorForSteam;
            }
        }
    }
}
