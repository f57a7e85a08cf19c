using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;

namespace DesertIslandFishing.PalmPilot.Options.LanguageSelect
{
    /// <summary>
    /// Language page of the options: a flag for each localised language, the current one ticked.
    /// Tapping another flag shows the switching overlay for a frame, then loads that language's
    /// fonts, stores it in the player's stats and saves; the page closes after the tick has shown.
    /// </summary>
    class LanguageSelection
    {
        List<FlagButton> flags;
        SubPageBase subpage;

        SwitchingLanguage switching;
        Language PendingLanguage;
        bool Switching;
        bool SwitchDone;
        float SwitchTimer;

        public bool DidFlipLanguage;

        static readonly Language[] Languages = new Language[] {
            Language.English, Language.Spanish, Language.German, Language.French,
            Language.Japanese, Language.Chinese_Simplified, Language.Swedish };

        public LanguageSelection(Player player)
        {
            subpage = new SubPageBase(player, OptionsTState.Language);
            flags = new List<FlagButton>();
            for (int i = 0; i < Languages.Length; i++)
            {
                if (LoadFontSet.CheckIfLanguageLocalized(Languages[i]))
                {
                    FlagButton flag = new FlagButton(Languages[i]);
                    flag.SetSelected(player.stats.GetLanguage() == Languages[i]);
                    flags.Add(flag);
                }
            }
            DidFlipLanguage = false;
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Returns true when the page wants to close: by the home icon, or once a new language has
        /// been switched to. ChangedLanguage is true on the frame the switch is made.
        /// </summary>
        public bool UpdateLanguageSelection(Player player, float DeltaTime, Vector2 Offset, out bool ChangedLanguage)
        {
            ChangedLanguage = false;

            if (Switching)
            {
                switching.UpdateSwitchingLanguage(DeltaTime);
                player.ClearAllInput();

                if (!SwitchDone)
                {
                    // The overlay has been drawn once; the font load blocks this frame.
                    SwitchLanguage(player, PendingLanguage);
                    SwitchDone = true;
                    ChangedLanguage = true;
                    switching.SetSuccess();
                    SwitchTimer = 1f;
                    return false;
                }

                SwitchTimer -= DeltaTime;
                return SwitchTimer <= 0f;
            }

            for (int i = 0; i < flags.Count; i++)
            {
                if (flags[i].UpdateFlagButton(DeltaTime, player, Offset))
                {
                    if (flags[i].language != player.stats.GetLanguage())
                    {
                        for (int f = 0; f < flags.Count; f++)
                            flags[f].SetSelected(f == i);
                        PendingLanguage = flags[i].language;
                        Switching = true;
                        SwitchDone = false;
                        switching = new SwitchingLanguage();
                        return false;
                    }
                }
            }

            return subpage.UpdateSubPageBase(player, DeltaTime, Offset);
        }

        void SwitchLanguage(Player player, Language language)
        {
            AssetContainer.IsLoadingLanguageFont = true;
            player.stats.SetLanguage(language);
            LoadFontSet.LoadLanguage(language, false);
            AssetContainer.LoadedFonts[(int)language] = true;
            AssetContainer.IsLoadingLanguageFont = false;
            DidFlipLanguage = true;
            player.SaveThisPlayer(false, false, false);
        }

        public void DrawLanguageSelection(Vector2 Offset)
        {
            for (int i = 0; i < flags.Count; i++)
            {
                flags[i].DrawFlagButton(Offset);
            }
            subpage.DrawSubPageBase(Offset);

            if (Switching)
            {
                switching.DrawSwitchingLanguage(Offset, AssetContainer.pointspritebatch);
            }
        }

        /// <summary>
        /// Flags in rows of four, centred in the device window.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            int PerRow = Orientation.IsLandscape ? 4 : 3;
            float XStep = 200f;
            float YStep = 140f;
            float StartY = GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + 250f;

            for (int i = 0; i < flags.Count; i++)
            {
                int row = i / PerRow;
                int col = i % PerRow;
                int InRow = System.Math.Min(PerRow, flags.Count - row * PerRow);
                flags[i].SetPositionsOnRotate();
                flags[i].vLocation = new Vector2(512f + (col - (InRow - 1) * 0.5f) * XStep, StartY + row * YStep);
            }

            subpage.SetPositionsOnRotate();
            if (switching != null)
                switching.SetPositionsOnRotate();
        }
    }
}
