/*
 * Types out the current island's localized name in upper case, one character at a time, playing a
 * short or long morse sound for each non-space character. The constructor picks the text by
 * island, falling back to a single space for islands not in the switch. It starts with an empty
 * visible string and a one-second delay before the first character. After that, each update adds
 * one character every 0.09 s until Complete is set. TryToComplete jumps straight to the full text.
 * SetPositionsOnRotate right-aligns the text on the 1024-wide reference screen just above YBase.
 */
using SEngine.Rendering;
using SEngine.Lerp;



using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;


using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Audio;
using DesertIslandFishing.WorldRenderer.Island;


namespace DesertIslandFishing.StartScreen.LocationSPlash
{
    class IslandTeletype : SEngine.GameObject
    {
        string FullString, ThisString;
        int Index;
        float Timer;
        /// <summary>
        /// Set when the last character has been shown or by TryToComplete; once true, updates stop
        /// adding characters.
        /// </summary>
        public bool Complete;
        bool LastWasLong;

        public IslandTeletype()
        {
            Index = 0;
            FullString = " ";
            switch (GameFlags.GetIslandName())
            {
                case IslandName.KiribatiIsland:
                    FullString = Localization.GetText(1450).ToUpper();
                    break;
                case IslandName.CoralIsland:
                    FullString = Localization.GetText(1447).ToUpper();
                    break;
                case IslandName.VikingIsland:
                    FullString = Localization.GetText(1449).ToUpper();
                    break;
                case IslandName.SwampIsland:
                    FullString = Localization.GetText(1448).ToUpper();
                    break;
                case IslandName.BasicStartingIsland:
                    FullString = Localization.GetText(23).ToUpper();
                    break;
                case IslandName.AntarticaIsland:
                    FullString = Localization.GetText(1451).ToUpper();
                    break;
                case IslandName.TreasureIsland:
                    FullString = Localization.GetText(1599).ToUpper();
                    break;
            }
            ThisString = "";

            SetAllColours(0,0,0);
            Timer = 1;
        }

        /// <summary>
        /// Returns true only if the text was already complete. The first call on unfinished text
        /// reveals the whole string, plays one long morse sound and returns false, so a first tap
        /// finishes the typing and a later tap confirms.
        /// </summary>
        public bool TryToComplete()
        {
            if (Complete == true)
            {                
                return true;
            }
            else
            {
                Complete = true;
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.MorseLong);
                ThisString = FullString;
            }
            return false;
        }
        public void UpdateIslandTeletype(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            if (Complete == false)
            {
                Timer -= DeltaTime;
                if (Timer <= 0)
                {
                    // After the first one-second wait, characters come every 0.09 s.
                    Timer = 0.09f;               
                    ThisString += FullString[Index].ToString();
                    // Spaces are shown but play no sound and leave LastWasLong unchanged.
                    if (FullString[Index] != ' ')
                    {
                        // Each character has a one-in-four chance of a long sound. Right after a
                        // long one, a second one-in-four roll must also pass, so two long sounds
                        // in a row happen with chance 1/16.
                        bool Long = Game1.Rnd.Next(0, 4) == 0 ? true : false;
                        if (LastWasLong == true && Long == true)
                        {
                            Long = Game1.Rnd.Next(0, 4) == 0 ? true : false;
                        }

                        if (Long == true)
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.MorseLong);
                            LastWasLong = true;
                        }
                        else
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.MorseShort);
                            LastWasLong = false;
                        }
                    }                   
                    Index++;
                    // Complete is set as soon as Index reaches the length, so the next update does
                    // not index past the end.
                    if (Index == FullString.Length)
                    {
                        Complete = true;
                    }

                }
            }
        }
        public void DrawIslandTeletype()
        {
            TextFunctions.DrawTextWithDropShadow(ThisString, scale, vLocation, GetColour(), fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatchTop, false, false);
        }
        public void SetPositionsOnRotate(float YBase)
        {
            scale = OrientationMath.GetScaleToMatchRotation(2);

            // Width is measured with three trailing spaces so the text stops that gap short of the
            // right edge. For example, a width of 200 at scale 2 puts X at 1024 - 400 = 624.
            vLocation.X = SpringFontUtil.MeasureString(FullString + "   ", AssetContainer.springFont).X;
            vLocation.X = 1024 - (vLocation.X * scale);

            // The text sits 14 scaled units above YBase, for example 658 - 28 = 630 at scale 2.
            vLocation.Y = YBase - (scale * 14);

        }
    }

}
