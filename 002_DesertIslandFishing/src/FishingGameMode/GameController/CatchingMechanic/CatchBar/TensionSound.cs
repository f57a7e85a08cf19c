/*
 * Repeating tension alarm that speeds up as PercentRemain falls: the countdown runs at 1x when
 * PercentRemain is 1 and at 3x when it is 0, restarting from 0.2 after each play.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.Audio;

namespace DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchBar
{
    class TensionSound
    {
        float Timer;

        public void UpdateTensionSounds(float DeltaTime, float PercentRemain)
        {
            this.Timer -= DeltaTime * (1 + ((1 - PercentRemain) * 2));

            if(this.Timer < 0)
            {
                if (PercentRemain < 0) { PercentRemain = 0; }
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.TensionAlarm, 0f, 0.3f + ((1 - PercentRemain) * 0.7f));
                this.Timer = 0.2f;
            }
        }

        public void DoPlay(float PercentRemain)
        {
            // Plays at once with a second argument of 1 instead of 0; negative values are clamped
            // to 0, which gives 1.0 as the last argument.
            if (PercentRemain < 0) { PercentRemain = 0; }
            SoundEffectsManager.PlaySpecificSound(SoundEffectType.TensionAlarm, 1f, 0.3f + ((1 - PercentRemain) * 0.7f));
        }

        public void Reset()
        {
            this.Timer = 0;
        }
    }
}
