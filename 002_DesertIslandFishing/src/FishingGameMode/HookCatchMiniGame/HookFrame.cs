/*
 * Provides the frame sprite around the hook. Each update tints it from white towards red by a
 * supplied amount. Detonate can fire once: it plays a smash sound, shakes the camera, fades out
 * the music and bursts the sprite into 16 red pieces. After that, drawing shows the pieces instead
 * of the frame. The pieces hold full alpha for one second and then run their colour fade.
 * SetPositionsOnRotate copies the frame's scale to every piece, so the burst matches the frame's
 * size.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using SEngine.Particles;
using DesertIslandFishing.Audio;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame
{
    class HookFrame : GameObject
    {
        ExplodingGameObject explodingbits;

        /// <summary>
        /// Guards Detonate so that later calls do nothing.
        /// </summary>
        bool Detonated;
        /// <summary>
        /// Counts down the one-second hold before the pieces start to fade.
        /// </summary>
        float AlphaPause;
        float HowRed;

        public HookFrame(HookSize hooksize)
        {
            Detonated = false;
            DrawRect = new Rectangle(258, 233, 62, 62);
            SetDrawOriginToCentre();

            explodingbits = new ExplodingGameObject(this, 16);
            HowRed = 0f;
        }

        public void Detonate(Vector2 CUrrentPoint)
        {
            if (!Detonated)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.HookSmash ,0f, 0.3f);
                CameraShake.BeginCameraShake(Game1.Rnd, 2f, 1.5f, true, true, 1f);
                Detonated = true;
                explodingbits.Explode(CUrrentPoint, 600f, -300f, 300f, 0.3f, 0.5f, 150f, -700f, 1300f, 5);
                AlphaPause = 1f;

                for (int i = 0; i < explodingbits.pieces.Count; i++)
                {
                    // Turns each piece pure red and sets up an alpha fade from 1 to 0, which
                    // UpdateColours plays out once the pause ends.
                    explodingbits.pieces[i].SetAllColours(1f, 0f, 0f);
                    explodingbits.pieces[i].SetAlpha(false, 1f, 1f, 0f);
                }

                MusicManager.BeginFadeOut(0.2f, SongTitle.None);
            }
        }

        public void UpdateHookFrame(float DeltaTime, float _HowRed)
        {
            // The colour is only reapplied when the value changes. A redness of 0 gives white, and
            // 0.25 gives (1, 0.75, 0.75).
            if (HowRed != _HowRed)
            {
                HowRed = _HowRed;
                SetAllColours(1f, 1f - HowRed, 1f - HowRed);
            }
            
            // The explosion is advanced every frame, even before any detonation.
            explodingbits.UpdateExplodeingGameObject(DeltaTime);

            if (Detonated)
            {
                // The fade of the pieces is frozen until AlphaPause drops to zero or below.
                if (AlphaPause > 0f)
                {
                    AlphaPause -= DeltaTime;
                }
                else
                {
                    for (int i = 0; i < explodingbits.pieces.Count; i++)
                    {
                        explodingbits.pieces[i].UpdateColours(DeltaTime);
                    }
                }
            }
        }

        public void DrawHookFrame(Vector2 Position)
        {
            if (Detonated)
            {
                explodingbits.DrawExplodeingGameObject(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Position);
            }
            else
            {
                Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Position);
            }
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(1f, false);

            if (Orientation.IsLandscape)
            {
                // Landscape layouts get an extra scale factor on top of the rotation-matched
                // scale.
                scale *= FlagSettings.ScaleFactorForSteam;
            }

            for (int i = 0; i < explodingbits.pieces.Count; i++)
            {
                explodingbits.pieces[i].scale = scale;
            }
        }
    }
}
