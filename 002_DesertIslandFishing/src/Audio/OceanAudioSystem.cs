/*
 * Plays a randomly chosen ocean ambience sound each time more than 3.5 seconds of frame time has
 * built up, and never picks the same sound twice in a row. Volume drops to half while in game with
 * music turned up, so UpdateOceanAudioSystem must be called every frame with the elapsed time.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace DesertIslandFishing.Audio
{
    class OceanAudioSystem
    {
        /// <summary>
        /// Index of the last sound played, cast directly to SoundEffectType when played.
        /// </summary>
        int LastIndex = 0;
        float Timer = 0;
        float FadeTime = 0;
        float OriginalFadeTime = 0;

        public void FadeIn(float FadeTime)
        {

        }

        public void UpdateOceanAudioSystem(float DeltaTime)
        {
            Timer += DeltaTime;

            if (Timer > 3.5f)
            {
                Timer = 0;

                int OldIndex = LastIndex;

                // OldIndex starts equal to LastIndex, so the loop always rolls at least once, and
                // Next's exclusive upper bound gives indices 0 through 12.
                while (LastIndex == OldIndex)
                {
                    OldIndex = Game1.Rnd.Next(0, 13);
                }

                LastIndex = OldIndex;

                float MaxVolime= 1.0f;

                if(GameFlags.IsInGame && MusicManager.MusicVol>0)
                {
                    MaxVolime = 0.5f;
                }

                SoundEffectsManager.PlaySpecificSound((SoundEffectType)LastIndex, 0, MaxVolime);
            }
        }
    }
}
