/*
 * Runs the options section: a home page of option buttons and one sub screen at a time (language,
 * volume, credits, debug or cloud save). A lerp value moves everything sideways, with 0 showing
 * the home page and -1 the sub screen. Sub screens are placed one background width to the right,
 * so at -1 they sit where the home page was. Picking a button builds its sub screen and starts the
 * slide. When the sub screen reports it is done, GoingHome is set and the slide returns to 0, and
 * the state switches back to Home only once it arrives. Update returns true when the home icon is
 * pressed.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;
using DesertIslandFishing.PalmPilot.Options.LanguageSelect;
using DesertIslandFishing.PalmPilot.Options.DebugThings;
using DesertIslandFishing.PalmPilot.Options.Credits;
using DesertIslandFishing.PalmPilot.Options.CloudSave;

namespace DesertIslandFishing.PalmPilot.Options
{
    class OptionsManager
    {
        HomeIcon homeicon;
        LanguageSelection languageSelect;
        OptionButtons.OptionButtonHandler optionsbuttons;
        VolumeSettings volumemanager;

        /// <summary>
        /// True while sliding back to the home page. It keeps the slide from being set again on
        /// every frame that a sub screen keeps reporting done.
        /// </summary>
        bool GoingHome;
        /// <summary>
        /// Public and static, so the current options state can be read outside this class; the
        /// constructor resets it to Home.
        /// </summary>
        public static OptionsTState optionsstate;
        LerpHandler_Float lerper;

        /// <summary>
        /// Shift of one background width added to every sub screen's offset. With the lerp at -1
        /// the two cancel: an Offset.X of 0 becomes minus the width, then 0 again.
        /// </summary>
        Vector2 SubSCreenNomalizer;

        CreditsManager creditsmanager;
        DebugPageManager debugthings;

        DIF_CloudSaveManager cloudSaveManager;

        IconsScreen.DesktopBG desk;
        public OptionsManager(Player player,TaldeVan.TaldeVanManager taldevanmanager)
        {
            optionsstate = OptionsTState.Home;

            homeicon = new HomeIcon(player);
            GoingHome = false;
            languageSelect = new LanguageSelection(player);
            optionsbuttons = new OptionButtons.OptionButtonHandler();

            lerper = new LerpHandler_Float();

            desk = new IconsScreen.DesktopBG();

            // Runs before debugthings and cloudSaveManager exist; the null checks in
            // SetPositionsOnRotate skip them.
            SetPositionsOnRotate(player);

            SubSCreenNomalizer = new Vector2(AssetContainer.BGSpriteWidth, 0);

            debugthings = new DebugPageManager(player);
            cloudSaveManager = new DIF_CloudSaveManager(player,taldevanmanager );
        }

        public bool UpdateOptionsManager(float DeltaTime, Player player, Vector2 Offset,TaldeVan.TaldeVanManager taldevanmanager)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }

            lerper.UpdateLerpHandler(DeltaTime);

            // Shifting Offset here means the buttons and every sub screen below are hit-tested at
            // their slid positions.
            Offset.X += lerper.Value*AssetContainer.BGSpriteWidth;
            // The state changes back only when the slide arrives, so the sub screen keeps being
            // updated and drawn while it slides away.
            if (GoingHome && lerper.Value == 0f)
            {
                GoingHome = false;
                optionsstate = OptionsTState.Home;
            }

            if (optionsstate == OptionsTState.Home)
            {
                int value = optionsbuttons.UpdateOptionButtonHandler(Offset, player);

                if (value != -1)
                {
                    // Button indices are one below the matching state values, so index 0 becomes
                    // the state numbered 1 and the button order must follow the enum order.
                    OptionsTState optionstate = (OptionsTState)(value + 1);
                    // Email is sent at once and the view stays on the home page, so it is the one
                    // choice that starts no slide.
                    if (optionstate != OptionsTState.EmailUs)
                    {
                        lerper.SetLerp(false, 0f, -1f, 3f, true);
                    }

                    if (optionstate == OptionsTState.Language)
                    {
                        languageSelect = new LanguageSelection(player);
                        optionsstate = OptionsTState.Language;
                    }
                    else if (optionstate == OptionsTState.Volume)
                    {
                        optionsstate = OptionsTState.Volume;
                        volumemanager = new VolumeSettings(player);
                    }
                    else if (optionstate == OptionsTState.Cerdits)
                    {
                        optionsstate = OptionsTState.Cerdits;
                        creditsmanager = new CreditsManager(player);
                    }
                    else if (optionstate == OptionsTState.EmailUs)
                    {
                        DIFEmailer.SendEmail(player);
                    }
                    else if (optionstate == OptionsTState.Debug)
                    {
                        optionsstate = OptionsTState.Debug;
                        debugthings = new DebugPageManager(player);
                    }
                    else if (optionstate == OptionsTState.CloudSave)
                    {
                        cloudSaveManager = new DIF_CloudSaveManager(player,taldevanmanager);
                        optionsstate = OptionsTState.CloudSave;
                    }

                    // Repositions the newly built sub screen for the current orientation.
                    SetPositionsOnRotate(player);
                }

                // The home icon is checked only while on the home page.
                if (homeicon.UpdateHomeIcon(player, DeltaTime, Vector2.Zero))
                {
                    return true;
                }
            }

            bool changedlanguage;

            if (optionsstate == OptionsTState.Language && languageSelect.UpdateLanguageSelection(player, DeltaTime, Offset + SubSCreenNomalizer, out changedlanguage))
            {
                if (!GoingHome)
                {
                    // After a language flip the option buttons are rebuilt and repositioned before
                    // the slide home starts.
                    if (languageSelect.DidFlipLanguage)
                    {
                        optionsbuttons = new OptionButtons.OptionButtonHandler();
                        SetPositionsOnRotate(player);
                    }
                    GoingHome = true;
                    lerper.SetLerp(false, -1f, 0, 3f, true);
                }
            }
            if (optionsstate == OptionsTState.Cerdits && creditsmanager.UpdateCreditsManager(player, DeltaTime, Offset + SubSCreenNomalizer))
            {
                if (!GoingHome)
                {   GoingHome = true;
                lerper.SetLerp(false, -1f, 0f, 3f, true); }
            }
            if (optionsstate == OptionsTState.Volume && volumemanager.UpdateVolumeSettings(player, DeltaTime, Offset + SubSCreenNomalizer))
            {
                if (!GoingHome)
                {
                    GoingHome = true;
                    lerper.SetLerp(false, -1f, 0, 3f, true);
                }
            }
            if (optionsstate == OptionsTState.Debug && debugthings.UpdateDebugPageManager(player, DeltaTime, Offset + SubSCreenNomalizer))
            {
                if (!GoingHome)
                {
                    GoingHome = true;
                    lerper.SetLerp(false, -1f, 0, 3f, true);
                }
            }
            if (optionsstate == OptionsTState.CloudSave && cloudSaveManager.UpdateCloudSaveManager(player, DeltaTime, Offset + SubSCreenNomalizer, taldevanmanager))
            {
                if (!GoingHome)
                {
                    GoingHome = true;
                    lerper.SetLerp(false, -1f, 0, 3f, true);
                }
            }
            return false;
        }

        public void DrawOptionsManaer(Vector2 Offset)
        {
            desk.DrawDesktopBG(Offset);
            // The desktop background is drawn before the shift, so it stays put while the pages
            // slide.
            Offset.X += lerper.Value * AssetContainer.BGSpriteWidth;
            // The home page is skipped only when it is fully slid out at -1.
            if (lerper.Value > -1)
            {
                homeicon.DrawHomeIcon(Offset);
                optionsbuttons.DrawOptionButtonHandler(Offset);
            }

            if (optionsstate == OptionsTState.CloudSave)
            {
                cloudSaveManager.DrawCloudSaveManager(Offset + SubSCreenNomalizer);
            }
            else if (optionsstate == OptionsTState.Language)
            {
                languageSelect.DrawLanguageSelection(Offset + SubSCreenNomalizer);
            }
            else if (optionsstate == OptionsTState.Volume)
            {
                volumemanager.DrawVolumeSettings(Offset + SubSCreenNomalizer);
            }
            else if (optionsstate == OptionsTState.Debug)
            {
                debugthings.DrawDebugPageManager(Offset + SubSCreenNomalizer);
            }
            else if (optionsstate == OptionsTState.Cerdits)
            {
                creditsmanager.DrawCreditsManager(Offset + SubSCreenNomalizer);
            }
        }

        public void SetPositionsOnRotate(Player player)
        {
            desk.SetPositionsOnRotate();
            optionsbuttons.SetPositionsOnRotate();
            homeicon.SetPositionsOnRotate();
            if (languageSelect != null)
            {
                languageSelect.SetPositionsOnRotate();
            }
            if (volumemanager != null)
            {
                volumemanager.SetPositionsOnRotate();
            }
            if (debugthings != null)
            {
                debugthings.SetPositionsOnRotate();
            }
            if (creditsmanager != null)
            {
                creditsmanager.SetPositionsOnRotate();
            }
            // Unlike the other sub screens, cloud save repositioning needs the player.
            if (cloudSaveManager != null)
            {
                cloudSaveManager.SetPositionOnRotate(player);
            }
        }
    }
}
