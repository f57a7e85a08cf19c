/*
 * Defines circle sprites cut from the same 64×64 region of the sprite sheet: the whole circle, its
 * left half and its top-left quarter. Each is tinted and scaled on creation and drawn only while
 * bActive is set. The quarter piece can be turned in quarter steps or to any fill fraction.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchTimer
{
    class CirclePieceFiftyPercent : GameObject
    {
        public CirclePieceFiftyPercent(Vector3 Color, float _scale)
        {
            DrawRect = new Rectangle(16, 15, 64, 64);
            // The sprite is centred before the width is halved, so the centring runs on the full
            // 64×64 rect.
            SetDrawOriginToCentre();
            DrawRect.Width = 32;
            scale = _scale;
            SetAllColours(Color);
        }
        public void DrawCirclePieceFiftyPercent(Vector2 Offset)
        {
            if (bActive)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            }
        }
        public void SetPositionsOnROtate(float _Scale)
        {
            scale = _Scale;
        }
    }
    class CirclePieceOneHunderedPercent : GameObject
    {
        public CirclePieceOneHunderedPercent(Vector3 Color, float _scale)
        {
            DrawRect = new Rectangle(16, 15, 64, 64);
            SetDrawOriginToCentre();
            scale = _scale;
            SetAllColours(Color);
        }
        public void DrawCirclePieceOneHunderedPercent(Vector2 Offset)
        {
            if (bActive)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            }
        }
        public void SetPositionsOnROtate(float _Scale)
        {
            scale = _Scale;
        }
    }

    class CirclePieceTwentyFivePercent : GameObject
    {
        public CirclePieceTwentyFivePercent(Vector3 Color, float _scale)
        {
            DrawRect = new Rectangle(16, 15, 64, 64);
            SetDrawOriginToCentre();
            DrawRect.Width = 32;
            DrawRect.Height = 32;
            scale = _scale;
            SetAllColours(Color);
        }
        /// <summary>
        /// Step n maps to the fraction n/4, so step 2 turns the piece half a circle from step 0.
        /// </summary>
        public void SetQuaterRotation(int RotationPoint)
        {
            SetToPercentFull ((float)RotationPoint * 0.25f);
        }
        public void SetToPercentFull(float PercentFull)
        {
            // Rotation is 2π × (0.25 − PercentFull). A value of 0 gives π/2, 0.25 gives 0 and 0.5
            // gives −π/2, so higher fractions turn it the other way.
            PercentFull = -PercentFull;
            PercentFull += 0.25f;
            Rotation = PercentFull = (float)(6.283185307179586 * PercentFull);
        }
        public void DrawCirclePieceTwentyFivePercent(Vector2 Offset)
        {
            if (bActive)
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            }
        }
        public void SetPositionsOnROtate(float _Scale)
        {
            scale = _Scale;
        }
    }
}
