/*
 * Holds the game's shared sprite batches, textures and fonts in static fields and loads them in
 * stages through a content manager. LoadAssets fetches only the splash sound and the main sprite
 * sheet. LoadAssetsDuringSplash then loads the remaining textures, computes the text scales, picks
 * a font language, and loads sound effects and music. The TextScale fields hold fixed defaults
 * until SetTextSizes runs. InitializeFonts replaces all three font objects on each call, so
 * anything holding an earlier font keeps the old object.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DesertIslandFishing
{
    class AssetContainer
    {
        internal static SpriteBatch spriteBatch;
        internal static SpriteBatch pointspritebatch;
        internal static SpriteBatch pointspritebatchTop;
        internal static SpriteBatch BlendBatchBelowTop;
        internal static Texture2D EnvironmentOne;
        internal static Texture2D EnvironmentOne_Customization;
        internal static Texture2D BaitSheet;
        internal static Texture2D Interstitials;
        internal static Texture2D AquariumSheet;
        internal static Texture2D PeopleSheet;
        internal static Texture2D PetSheet;
        internal static Texture2D SpriteSheet;
        internal static Texture2D RodSheet_StartigRod;
        internal static Texture2D RodSheet2_GoodRod;
        internal static Texture2D RodSheet3_ChestnutRod;
        internal static Texture2D RodSheet4_GolfRod;
        internal static Texture2D RodSheet5_BambooRod;
        internal static Texture2D RodSheet6_OldRod;
        internal static Texture2D RodSheet7_AntlerRod;
        internal static Texture2D RodSheet8_SuperRod;
        internal static Texture2D Device;
        internal static Texture2D BannerSheet;
        internal static Texture2D FishTexture;

        public static Texture2D TRC_Sprites;

        internal static SpringFont springFont;
        internal static SpringFont ArcadeFont;
        internal static SpringFont OutlineFont;

        /// <summary>
        /// One flag per language index, sized 10 to match the language count passed to
        /// SetupLocalization; only the language chosen at startup is marked true here.
        /// </summary>
        internal static bool[] LoadedFonts;

        /// <summary>
        /// Size of a full device background (the palm pilot desktop); sub-screens slide in by
        /// one width, the 1024-wide layout the friends pages also shift by.
        /// </summary>
        internal static float BGSpriteWidth { get { return 1024f; } }
        internal static float BGSpriteHeight { get { return GeneralUI.DeviceStuff.MobileDeviceFrame.BottomOfViewableSpace; } }

        /// <summary>
        /// Plain multipliers used until SetTextSizes replaces them with values snapped to the
        /// current screen width.
        /// </summary>
        internal static float TextScaleOne = 1;
        internal static float TextScaleTwo = 2;
        internal static float TextScaleThree = 3;
        internal static float TextScaleFour = 4;
        internal static float TextScaleSix = 6;

        internal static bool GenerateNewFontSets = false;

        internal static bool IsLoadingLanguageFont = false;

        /// <summary>
        /// Loads only what the splash screen needs, the intro sound and the main sprite sheet;
        /// everything else waits for LoadAssetsDuringSplash.
        /// </summary>
        internal static void LoadAssets(ContentManager contentmanager, GraphicsDeviceManager graphics)
        {
            Audio.SoundEffectsManager.LoadSplashSound();
            SpriteSheet = contentmanager.Load<Texture2D>("SpriteSheet");
        }

        internal static void LoadAssetsDuringSplash(ContentManager contentmanager, Player player)
        {
            WorldRenderer.Island.IslandData.InitializeIslandArray();

            EnvironmentOne = contentmanager.Load<Texture2D>("EnvironmentOne");
            FishTexture = contentmanager.Load<Texture2D>("FishSheet");
            Device = contentmanager.Load<Texture2D>("Device");
            BannerSheet = contentmanager.Load<Texture2D>("BannerSheet");

            RodSheet_StartigRod = contentmanager.Load<Texture2D>("RodSheet");

            PetSheet = contentmanager.Load<Texture2D>("PetSheet");

            Rods.RodData.LoadRod();

            SetTextSizes();

            BaitSheet = contentmanager.Load<Texture2D>("BaitSheet");

            // Reallocated on every call, so any language marked in an earlier call is forgotten.
            LoadedFonts = new bool[10];

            SEngine.Localization.Localization.SetupLocalization((int)StringID.Count, 10, SystemLanguage.LanguageToString, "Localization");

            // When the saved language has no localization, fonts are built for English and English
            // is written back into the player's stats, so later reads of the language agree with
            // the fonts.
            if (LoadFontSet.CheckIfLanguageLocalized(player.stats.GetLanguage()))
            {
                InitializeFonts(contentmanager, player.stats.GetLanguage());
                player.stats.SetLanguage(player.stats.GetLanguage());
            }
            else
            {
                InitializeFonts(contentmanager, Language.English);
                player.stats.SetLanguage(Language.English);
            }

            // Marks the language now active in Localization; that index must stay below 10 or this
            // write throws IndexOutOfRangeException.
            LoadedFonts[Localization.GetLanguage()] = true;

            Audio.SoundEffectsManager.LoadSFX();
            Audio.MusicManager.LoadSongs();

            player.exlaims.FullScrubRodUpgrades(player);

            // The flag is cleared before the trade check runs, so the check happens once for each
            // time the flag is set.
            if (GameFlags.ScrebTradesForAccessability)
            {
                GameFlags.ScrebTradesForAccessability = false;
                player.trades.CheckTradesForAccessabiity(player);
            }
        }

        internal static void CheckCustomization(ContentManager contentmanager)
        {
            // Loaded lazily: only a call made while the texture is still null reaches the content
            // manager, and later calls do nothing.
            if (EnvironmentOne_Customization == null)
            {
                EnvironmentOne_Customization = contentmanager.Load<Texture2D>("EnvironmentOne_Customization");
            }
        }

        internal static void SetTextSizes()
        {
            // ratiomod is the screen width relative to the reference width. In portrait it is
            // further multiplied by the engine's portrait factor.
            float ratiomod = SEngine.Game1.ScreenResolution.X / Sengine.ReferenceScreenRes.X;

            if (!Orientation.IsLandscape)
            {
                ratiomod *= Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

            // Each scale rounds size × ratiomod to a whole number, then multiplies by
            // reference/screen width to express it relative to the reference layout. Example,
            // landscape with a 1024 reference on a 1536-wide screen: ratiomod 1.5, Math.Round(1.5)
            // = 2 (ties go to the even number), so TextScaleOne = 2 × 1024/1536 ≈ 1.333.
            TextScaleOne = ((float)System.Math.Round(((1 * ratiomod)))) * (Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);

            // On narrow screens rounding can give 0. For example, a 400-wide screen against 1024
            // gives ratiomod ≈ 0.39. Ceiling then forces a 1 and halving it gives 1 × 1024/400 ×
            // 0.5 = 1.28. Only TextScaleOne has this guard.
            if (TextScaleOne == 0)
            {
                TextScaleOne = ((float)System.Math.Ceiling(((1 * ratiomod)))) * (Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);
                TextScaleOne *= 0.5f;
            }

            TextScaleTwo = ((float)System.Math.Round(((2 * ratiomod)))) * (Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);
            TextScaleThree = ((float)System.Math.Round(((3 * ratiomod)))) * (Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);
            TextScaleFour = ((float)System.Math.Round(((4 * ratiomod)))) * (Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);
            TextScaleSix = ((float)System.Math.Round(((6 * ratiomod)))) * (Sengine.ReferenceScreenRes.X / SEngine.Game1.ScreenResolution.X);
        }

        internal static float RecalculateTextScale(float _Scale)
        {
            return _Scale;
        }

        /// <summary>
        /// SpringFontUtil is initialised before any font exists. Three fresh fonts are then
        /// registered with LoadFontSet under their font types, and the pixel font is handed to
        /// TRC_Main. Only after that is the requested language loaded into the set.
        /// </summary>
        internal static void InitializeFonts(ContentManager contentManager, Language lang)
        {
            SpringFontUtil.Init(ref contentManager);

            springFont = new SEngine.SpringFont();
            ArcadeFont = new SEngine.SpringFont();
            OutlineFont = new SEngine.SpringFont();

            LoadFontSet.AddFonts(springFont, FontType.PixelFont);
            LoadFontSet.AddFonts(ArcadeFont, FontType.ArcadeFont);
            LoadFontSet.AddFonts(OutlineFont, FontType.OutlineFont);

            TRC_Helper.TRC_Main.SetAssetsOnLoad(springFont);

            LoadFontSet.LoadLanguage(lang, false);
        }
    }
}
