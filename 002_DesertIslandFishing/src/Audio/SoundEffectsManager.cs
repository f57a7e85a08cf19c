/*
 * Loads sound clips from Game1.SFXMngr into static fields and plays them by SoundEffectType,
 * scaling every play by a shared volume. LoadSplashSound loads just the intro clip so the splash
 * can use it early; LoadSFX loads the rest and must run before any other type is played, because
 * PlaySoundEffect calls Play on the field directly. PlaySpecificSound clamps pitch, maps the enum
 * to a field and hands off to PlaySoundEffect, which fires the clip without keeping a handle. A
 * separate list of SoundEffectInstance objects is stopped when the game deactivates, played again
 * when it activates, and disposed either once stopped or all at once on clear.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing.Audio
{
    class SoundEffectsManager
    {
        /// <summary>
        /// Each clip stays null until its load method runs. A play request for an unloaded clip
        /// throws rather than being skipped.
        /// </summary>
        static SoundEffect MorseLong;
        static SoundEffect MorseShort;
        static SoundEffect Menu_GBintro;
        static SoundEffect LineBreak;

        static SoundEffect Wave1;
        static SoundEffect Wave2;
        static SoundEffect Wave3;
        static SoundEffect Wave4;
        static SoundEffect Wave5;
        static SoundEffect Wave6;
        static SoundEffect Wave7;
        static SoundEffect Wave8;
        static SoundEffect Wave9;
        static SoundEffect Wave10;
        static SoundEffect Wave11;
        static SoundEffect Wave12;
        static SoundEffect Wave13;

        static SoundEffect Reel00;
        static SoundEffect Reel01;
        static SoundEffect Reel02;
        static SoundEffect Reel03;


        static SoundEffect Swoosh;
        static SoundEffect CastSwoosh;
        static SoundEffect TensionAlarm;

        static SoundEffect MessageOpen;
        static SoundEffect MessageNew;

        static SoundEffect HookSmash;
        static SoundEffect HookOK;
        static SoundEffect HookPerfect;

        static SoundEffect fishescape;
        static SoundEffect CatchFish;

        static SoundEffect ETDie;
        static SoundEffect ETJump;
        static SoundEffect ETprojectile;
        static SoundEffect thrust;

        /// <summary>
        /// Master multiplier applied to every clip's volume in PlaySoundEffect; at 0 or below
        /// nothing is played at all.
        /// </summary>
        internal static float SFXVolume = 1;

        /// <summary>
        /// Instances tracked for pausing and disposal. Clips started through PlaySoundEffect never
        /// enter this list, since SoundEffect.Play returns no instance to store.
        /// </summary>
        private static List<SoundEffectInstance> ActiveInstances = new List<SoundEffectInstance>();

        /// <summary>
        /// Loads only the intro jingle, so Menu_Splash is the one type that can be played before
        /// LoadSFX has run.
        /// </summary>
        internal static void LoadSplashSound()
        {
            Menu_GBintro = Game1.SFXMngr.Load<SoundEffect>("SFX/GBIntro");
        }

        internal static void LoadSFX()
        {
            string CompressionInfo = "";

            // Most clip names get the _Comp suffix. LineBreak, the four Reel clips, ETDie, ETJump
            // and ETprojectile are loaded by bare name. Asset names are used exactly as written,
            // such as Mesage_New, and must match the content files, or loading throws.
            CompressionInfo = "_Comp";

            MorseShort = Game1.SFXMngr.Load<SoundEffect>("SFX/MorseShort" + CompressionInfo);
            MorseLong = Game1.SFXMngr.Load<SoundEffect>("SFX/MorseLong" + CompressionInfo);
            LineBreak = Game1.SFXMngr.Load<SoundEffect>("SFX/LineBreak");

            Wave1 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave1" + CompressionInfo);
            Wave2 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave2" + CompressionInfo);
            Wave3 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave3" + CompressionInfo);
            Wave4 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave4" + CompressionInfo);
            Wave5 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave5" + CompressionInfo);
            Wave6 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave6" + CompressionInfo);
            Wave7 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave7" + CompressionInfo);
            Wave8 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave8" + CompressionInfo);
            Wave9 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave9" + CompressionInfo);
            Wave10 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave10" + CompressionInfo);
            Wave11 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave11" + CompressionInfo);
            Wave12 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave12" + CompressionInfo);
            Wave13 = Game1.SFXMngr.Load<SoundEffect>("SFX/Wave13" + CompressionInfo);

            Reel00 = Game1.SFXMngr.Load<SoundEffect>("SFX/Reel00");
            Reel01 = Game1.SFXMngr.Load<SoundEffect>("SFX/Reel01");
            Reel02 = Game1.SFXMngr.Load<SoundEffect>("SFX/Reel02");
            Reel03 = Game1.SFXMngr.Load<SoundEffect>("SFX/Reel03");

            Swoosh = Game1.SFXMngr.Load<SoundEffect>("SFX/Swoosh" + CompressionInfo);
            CastSwoosh = Game1.SFXMngr.Load<SoundEffect>("SFX/CastSwoosh" + CompressionInfo);
            TensionAlarm = Game1.SFXMngr.Load<SoundEffect>("SFX/TensionAlarm" + CompressionInfo);

            MessageOpen = Game1.SFXMngr.Load<SoundEffect>("SFX/Message_Open" + CompressionInfo);
            MessageNew = Game1.SFXMngr.Load<SoundEffect>("SFX/Mesage_New" + CompressionInfo);

            HookSmash = Game1.SFXMngr.Load<SoundEffect>("SFX/HookSmash" + CompressionInfo);
            HookOK = Game1.SFXMngr.Load<SoundEffect>("SFX/HookOK" + CompressionInfo);
            HookPerfect = Game1.SFXMngr.Load<SoundEffect>("SFX/HookPerfect" + CompressionInfo);

            fishescape = Game1.SFXMngr.Load<SoundEffect>("SFX/fishescape" + CompressionInfo);
            CatchFish = Game1.SFXMngr.Load<SoundEffect>("SFX/CatchFish" + CompressionInfo);

            ETDie = Game1.SFXMngr.Load<SoundEffect>("SFX/ETDie");
            ETJump = Game1.SFXMngr.Load<SoundEffect>("SFX/ETJump");
            ETprojectile = Game1.SFXMngr.Load<SoundEffect>("SFX/ETprojectile");
            thrust = Game1.SFXMngr.Load<SoundEffect>("SFX/thrust" + CompressionInfo);
        }

        /// <summary>
        /// Maps a draw around 100 onto a small pitch offset around 0. For example, a draw of 80
        /// gives (80 − 100) × 0.01 = −0.2, and 120 gives 0.2, so results stay well inside the −1..1
        /// pitch range.
        /// </summary>
        internal static float GetPitch()
        {
            return ((Game1.Rnd.Next(75, 125) - 100) * 0.01f);
        }


        /// <summary>
        /// Pitch defaults to 0 (unchanged) and Volume to 1. Volume is passed through unclamped and
        /// only multiplied by SFXVolume later.
        /// </summary>
        internal static void PlaySpecificSound(SoundEffectType soundeffecttype, float Pitch = 0f, float Volume = 1)
        {
            // SoundEffect.Play accepts pitch only from −1 to 1, so out-of-range requests are
            // pinned to the nearest end instead of reaching it.
            Pitch = MathHelper.Clamp(Pitch, -1, 1);

            // Any type without a case falls to default and plays nothing, so a new enum value
            // needs its own case and a loaded field.
            switch (soundeffecttype)
            {
                default:
                    break;

                // The splash clip ignores the requested Volume and Pitch and always plays at the
                // defaults of 1 and 0.
                case SoundEffectType.Menu_Splash:
                    PlaySoundEffect(Menu_GBintro);
                    break;

                case SoundEffectType.MorseShort:
                    PlaySoundEffect(MorseShort, Volume, Pitch);
                    break;

                case SoundEffectType.MorseLong:
                    PlaySoundEffect(MorseLong, Volume, Pitch);
                    break;

                case SoundEffectType.LineBreak:
                    PlaySoundEffect(LineBreak, Volume, Pitch);
                    break;

                case SoundEffectType.Wave1:
                    PlaySoundEffect(Wave1, Volume, Pitch);
                    break;

                case SoundEffectType.Wave2:
                    PlaySoundEffect(Wave2, Volume, Pitch);
                    break;

                case SoundEffectType.Wave3:
                    PlaySoundEffect(Wave3, Volume, Pitch);
                    break;

                case SoundEffectType.Wave4:
                    PlaySoundEffect(Wave4, Volume, Pitch);
                    break;

                case SoundEffectType.Wave5:
                    PlaySoundEffect(Wave5, Volume, Pitch);
                    break;

                case SoundEffectType.Wave6:
                    PlaySoundEffect(Wave6, Volume, Pitch);
                    break;

                case SoundEffectType.Wave7:
                    PlaySoundEffect(Wave7, Volume, Pitch);
                    break;

                case SoundEffectType.Wave8:
                    PlaySoundEffect(Wave8, Volume, Pitch);
                    break;

                case SoundEffectType.Wave9:
                    PlaySoundEffect(Wave9, Volume, Pitch);
                    break;

                case SoundEffectType.Wave10:
                    PlaySoundEffect(Wave10, Volume, Pitch);
                    break;

                case SoundEffectType.Wave11:
                    PlaySoundEffect(Wave11, Volume, Pitch);
                    break;

                case SoundEffectType.Wave12:
                    PlaySoundEffect(Wave12, Volume, Pitch);
                    break;

                case SoundEffectType.Wave13:
                    PlaySoundEffect(Wave13, Volume, Pitch);
                    break;

                case SoundEffectType.Reel00:
                    PlaySoundEffect(Reel00, Volume, Pitch);
                    break;

                case SoundEffectType.Reel01:
                    PlaySoundEffect(Reel01, Volume, Pitch);
                    break;

                case SoundEffectType.Reel02:
                    PlaySoundEffect(Reel02, Volume, Pitch);
                    break;

                case SoundEffectType.Reel03:
                    PlaySoundEffect(Reel03, Volume, Pitch);
                    break;

                case SoundEffectType.Swoosh:
                    PlaySoundEffect(Swoosh, Volume, Pitch);
                    break;

                case SoundEffectType.CastSwoosh:
                    PlaySoundEffect(CastSwoosh, Volume, Pitch);
                    break;

                case SoundEffectType.TensionAlarm:
                    PlaySoundEffect(TensionAlarm, Volume, Pitch);
                    break;

                case SoundEffectType.MessageOpen:
                    PlaySoundEffect(MessageOpen, Volume, Pitch);
                    break;

                case SoundEffectType.MessageNew:
                    PlaySoundEffect(MessageNew, Volume, Pitch);
                    break;

                case SoundEffectType.HookSmash:
                    PlaySoundEffect(HookSmash, Volume, Pitch);
                    break;

                case SoundEffectType.HookOK:
                    PlaySoundEffect(HookOK, Volume, Pitch);
                    break;

                case SoundEffectType.HookPerfect:
                    PlaySoundEffect(HookPerfect, Volume, Pitch);
                    break;

                case SoundEffectType.fishescape:
                    PlaySoundEffect(fishescape, Volume, Pitch);
                    break;

                case SoundEffectType.CatchFish:
                    PlaySoundEffect(CatchFish, Volume, Pitch);
                    break;
                case SoundEffectType.ETDie:
                    PlaySoundEffect(ETDie, Volume, Pitch);
                    break;
                case SoundEffectType.ETJump:
                    PlaySoundEffect(ETJump, Volume, Pitch);
                    break;
                case SoundEffectType.ETprojectile:
                    PlaySoundEffect(ETprojectile, Volume, Pitch);
                    break;
                case SoundEffectType.Thrust:
                    PlaySoundEffect(thrust, Volume, Pitch);
                    break;
            }
        }

        /// <summary>
        /// Plays the chosen audio clip once, scaled by the current sound effect volume.
        /// </summary>
        /// <param name="thisSound">Chosen Audio Clip</param>
        /// <param name="Vol">Custom tailored volume amount (Defaults as 1f)</param>
        /// <param name="Pitch">Custom tailored pitch amount (Defaults as 0f)</param>
        internal static void PlaySoundEffect(SoundEffect thisSound, float Vol = 1f, float Pitch = 0f)
        {
            // The whole call is skipped at zero master volume, so no play is started at all.
            if (SFXVolume > 0)
            {
                // The requested volume is multiplied by the master volume, for example 0.5 × 0.8 =
                // 0.4, and pan 0 keeps the clip centred.
                thisSound.Play(Vol * SFXVolume, Pitch, 0);
            }
        }

        /// <summary>
        /// Stop, unlike Pause, resets each instance, and its state becomes Stopped. If
        /// CleanSoundEffects runs before reactivation, these instances are disposed and removed.
        /// </summary>
        internal static void OnGameDeactivated()
        {
            if (ActiveInstances != null)
            {
                for (int i = 0; i < ActiveInstances.Count; i++)
                {
                    ActiveInstances[i].Stop();
                }
            }
        }

        /// <summary>
        /// Play on an instance that Stop reset starts it again from the beginning. Instances
        /// already removed by CleanSoundEffects while the game was inactive are not restarted.
        /// </summary>
        internal static void OnGameActivated()
        {
            if (ActiveInstances != null)
            {
                for (int i = 0; i < ActiveInstances.Count; i++)
                {
                    ActiveInstances[i].Play();
                }
            }
        }

        /// <summary>
        /// Disposes and removes only instances that have finished or been stopped, leaving playing
        /// and paused ones tracked.
        /// </summary>
        internal static void CleanSoundEffects(float DeltaTime)
        {
            // Walking from the end keeps RemoveAt from shifting entries that are still to be
            // checked.
            for (int i = ActiveInstances.Count - 1; i >= 0; i--)
            {
                // Null entries are skipped and stay in the list.
                if (ActiveInstances[i] != null && ActiveInstances[i].State == SoundState.Stopped)
                {
                    ActiveInstances[i].Dispose();
                    ActiveInstances.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Disposes every tracked instance regardless of state, including ones still playing,
        /// leaving the list empty.
        /// </summary>
        internal static void ClearSoundEffects(float DeltaTime)
        {
            for (int i = ActiveInstances.Count - 1; i >= 0; i--)
            {
                ActiveInstances[i].Dispose();
                ActiveInstances.RemoveAt(i);
            }
        }
    }
}
