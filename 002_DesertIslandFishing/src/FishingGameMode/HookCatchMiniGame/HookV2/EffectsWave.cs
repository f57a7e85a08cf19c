/*
 * Plays the expanding-ring feedback shown after a hook tap. StartWave shakes the camera, restarts
 * the growth and starts an alpha fade. It also tints a larger underglow sprite by tap accuracy:
 * red for Fail, blue for OK and green for Perfect. Each update grows the scale until the wave
 * deactivates, and the underglow copies the ring's scale and alpha. SetPositionsOnRotate must run
 * before a wave, because it sets the starting scale.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

namespace DesertIslandFishing.FishingGameMode.HookCatchMiniGame.HookV2
{
    class EffectsWave : GameObject
    {
        GameObject Underglow;

        float BaseScale;
        /// <summary>
        /// This field is set only by SetPositionsOnRotate. Until that runs it stays at zero, and
        /// the wave draws at zero scale.
        /// </summary>
        float StartINgScale;

        float ScaleMultiplier;

        public EffectsWave()
        {
            Underglow = new GameObject();
            Underglow.DrawRect = new Rectangle(173, 607, 178, 178);
            Underglow.SetDrawOriginToCentre();


            bActive = false;
            DrawRect = new Rectangle(0, 612, 168, 168);
            SetDrawOriginToCentre();
            ScaleMultiplier = 1f;
        }

        public void StartWave( HookTapAcuracy acurace)
        {
            CameraShake.BeginTimeBasedCameraShake(Game1.Rnd, 0.8f, 0.5f, true, true, 1.4f, false);
            BaseScale = 0.2f;
            ScaleMultiplier = 1f;   
            bActive = true;
            SetAlpha(false , 0.7f, 1f, 0f);

            // Any accuracy not listed here, such as None, leaves the underglow with its previous
            // colour.
            switch (acurace)
            {

                case HookTapAcuracy.Fail:
                    Underglow.SetAllColours(1f, 0f, 0f);
                    break;

                case HookTapAcuracy.OK:
                     Underglow.SetAllColours(0f, 0.5f, 1f);
                    break;

                case HookTapAcuracy.Perfect:
                    Underglow.SetAllColours(0f, 1f, 0f);
                        break;
            }
        }

        public void UpdateEffectsWave(float DeltaTime)
        {
            if (bActive)
            {
                // The multiplier grows by 40 per second, so going from 1 to past 30 takes about
                // 0.73 s.
                ScaleMultiplier += DeltaTime * 40f;

                if (ScaleMultiplier > 30f)
                {
                    bActive = false;
                }

                // The scale is the rotation-matched start scale times the multiplier. With a start
                // scale of 0.3, the ring ends near 9.
                scale = StartINgScale * ScaleMultiplier;
                Underglow.scale = scale;
                UpdateColours(DeltaTime);

                // The underglow follows the ring's fading alpha.
                Underglow.fAlpha = fAlpha;
            }
        }

        public void DrawEffectsWave(Vector2 Offset)
        {
            if (bActive)
            {
                // The underglow is drawn first, so the ring appears on top of it.
                Underglow.Draw(AssetContainer.BlendBatchBelowTop, AssetContainer.Device, Offset);
                Draw(AssetContainer.BlendBatchBelowTop, AssetContainer.Device, Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            BaseScale = 0.3f;
            StartINgScale = OrientationMath.GetScaleToMatchRotation(BaseScale, false);
           Underglow.SetAlpha(0.4f);
        }
    }
}
