/*
 * Builds and runs the grid of the palm pilot's games app. The constructor adds an icon for each
 * unlocked game in a fixed order, gives each a staggered appear delay, lays out the grid and tells
 * the exclaims the screen was opened. Each frame the controller matrix and then the icons are
 * updated; a picked icon either switches the caller's microgame to a set-up state or opens an
 * advert link through Interstitial. Picking also records the game as started in
 * player.stats.MiniGamesStarted, which drives the icons' exclaim markers, and saves the player the
 * first time.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using DesertIslandFishing.PlayerDir;

namespace DesertIslandFishing.PalmPilot.MicroGames
{
    /// <summary>
    /// The grid of the palm pilot's games app. The game's own micro games show once their
    /// cartridge has been caught; the studio's other games once their advert has been seen. Picking
    /// one of ours starts it; picking another game opens its store page.
    /// </summary>
    class MicroGameIcons
    {
        public List<MicroGameIcon> gameicons;
        public int PerRow;

        MicrogameIconMatrix controlmatrix;

        public MicroGameIcons(Player player)
        {
            gameicons = new List<MicroGameIcon>();

            // Order of these checks is the order of the grid: the three caught cartridge games
            // first, then the four seen adverts.
            if (player.collection.collectionentries[GameFlags.Game_ET].HasBeenCaughtAtLeastOnce())
                AddIcon(MicroGameType.ET, player);
            if (player.collection.collectionentries[GameFlags.Game_ClickSim].HasBeenCaughtAtLeastOnce())
                AddIcon(MicroGameType.ClickGame, player);
            if (player.collection.collectionentries[GameFlags.Game_AquaLand].HasBeenCaughtAtLeastOnce())
                AddIcon(MicroGameType.AquaWorld, player);

            if (player.stats.HasThisAdvertBeenSeen(FakeAdvertType.TheLastVikings))
                AddIcon(MicroGameType.LastVikings, player);
            if (player.stats.HasThisAdvertBeenSeen(FakeAdvertType.CampaignClicker))
                AddIcon(MicroGameType.CampaignClicker, player);
            if (player.stats.HasThisAdvertBeenSeen(FakeAdvertType.HiraganaPixelParty))
                AddIcon(MicroGameType.HiraganaPixelParty, player);
            if (player.stats.HasThisAdvertBeenSeen(FakeAdvertType.TinyDiceDungeon))
                AddIcon(MicroGameType.TinyDiceDungeon, player);

            // Staggered pop-in, as on the palm pilot's home screen.
            for (int i = 0; i < gameicons.Count; i++)
            {
                // Icon 0 gets 0.1, icon 1 gets 0.15, icon 3 gets 0.25, so later icons appear
                // later.
                gameicons[i].SetDelay((2f + i) * 0.05f);
            }

            controlmatrix = new MicrogameIconMatrix();
            SetPositionsOnRotate();
            // Constructing the grid counts as opening the games screen for the exclaims.
            player.exlaims.OpenedMicroGameSCreen();
        }

        /// <summary>
        /// The started flags are kept by MiniGameNames (as ExclaimStatus reads them), so the
        /// icon's exclaim is set from that flag.
        /// </summary>
        void AddIcon(MicroGameType type, Player player)
        {
            MicroGameIcon icon = new MicroGameIcon(type, player);
            // The exclaim shows while the game's started flag is still false, indexed by the
            // matching MiniGameNames value.
            icon.UseExclaim = !player.stats.MiniGamesStarted[(int)GetMiniGameName(type)];
            gameicons.Add(icon);
        }

        /// <summary>
        /// Every type not listed, LastVikings included, falls through to MiniGameNames.LastVikings.
        /// </summary>
        static MiniGameNames GetMiniGameName(MicroGameType type)
        {
            switch (type)
            {
                case MicroGameType.ET: return MiniGameNames.ET;
                case MicroGameType.ClickGame: return MiniGameNames.ClickFish;
                case MicroGameType.AquaWorld: return MiniGameNames.OceanWater;
                case MicroGameType.HiraganaPixelParty: return MiniGameNames.MatchStick;
                case MicroGameType.CampaignClicker: return MiniGameNames.ZZZClick;
                case MicroGameType.TinyDiceDungeon: return MiniGameNames.Dungeon;
            }
            return MiniGameNames.LastVikings;
        }

        /// <summary>
        /// A picked game of ours sets microgame to its SetUp state.
        /// </summary>
        public void UpdateMicroGameIcons(Player player, float DeltaTime, Vector2 Offset, ref MicroGameType microgame)
        {
            // The controller matrix runs before the icons each frame and is given this grid to
            // work on.
            controlmatrix.UpdateControllerGirdMatrix(DeltaTime, player, this);

            for (int i = 0; i < gameicons.Count; i++)
            {
                if (gameicons[i].UpdateMicroGameIcon(player, Offset, DeltaTime))
                {
                    PickGame(player, gameicons[i], ref microgame);
                    // Returns after the first pick, so icons after it in the list are not updated
                    // in that frame.
                    return;
                }
            }
        }

        void PickGame(Player player, MicroGameIcon icon, ref MicroGameType microgame)
        {
            // The exclaim is cleared at once, before the started flag is saved.
            icon.UseExclaim = false;
            MarkStarted(player, GetMiniGameName(icon.microgametype));
            switch (icon.microgametype)
            {
                // Our own three games only change microgame to their set-up state; the other four
                // pass their FakeAdvertType to DoLink and leave microgame as it was.
                case MicroGameType.ET:
                    microgame = MicroGameType.ETSetUp;
                    break;
                case MicroGameType.ClickGame:
                    microgame = MicroGameType.ClickSetUp;
                    break;
                case MicroGameType.AquaWorld:
                    microgame = MicroGameType.AquaWorldSetUp;
                    break;
                case MicroGameType.LastVikings:
                    Interstitial.INterstitialData.DoLink((int)FakeAdvertType.TheLastVikings);
                    break;
                case MicroGameType.CampaignClicker:
                    Interstitial.INterstitialData.DoLink((int)FakeAdvertType.CampaignClicker);
                    break;
                case MicroGameType.HiraganaPixelParty:
                    Interstitial.INterstitialData.DoLink((int)FakeAdvertType.HiraganaPixelParty);
                    break;
                case MicroGameType.TinyDiceDungeon:
                    Interstitial.INterstitialData.DoLink((int)FakeAdvertType.TinyDiceDungeon);
                    break;
            }
        }

        /// <summary>
        /// The started flags clear the games' exclaims (ExclaimStatus reads them by MiniGameNames).
        /// </summary>
        void MarkStarted(Player player, MiniGameNames game)
        {
            // The player is saved only when the flag first turns true, so picking the same game
            // again writes nothing.
            if (!player.stats.MiniGamesStarted[(int)game])
            {
                player.stats.MiniGamesStarted[(int)game] = true;
                player.SaveThisPlayer(false, false, false);
            }
        }

        public void DrawMicroGameIcons(Vector2 Offset)
        {
            for (int i = 0; i < gameicons.Count; i++)
            {
                gameicons[i].DrawMicroGameIcon(Offset);
            }
        }

        /// <summary>
        /// Lays the icons out in the same grid as the palm pilot's home screen.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            // Three icons per row upright, five in landscape, seven in landscape when
            // ScaleFactorForSteam is 0.5.
            PerRow = 3;
            if (Orientation.IsLandscape) { PerRow = 5; if (FlagSettings.ScaleFactorForSteam == 0.5f) PerRow = 7; }

            float DevisionSpace = Sengine.ReferenceScreenRes.X - GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace * 2f;
            float yStep = 130f;
            if (Orientation.IsLandscape)
                yStep *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            // The usable width between the frame's side margins is split into PerRow equal cells
            // and each icon is centred in its cell. With 3 per row, icon 4 lands at x 1, y 1: X =
            // 1.5 × Spacek + LeftSpace and Y = TopSpace + 200 + yStep.
            float Spacek = DevisionSpace / PerRow;
            int x = 0;
            int y = 0;
            for (int i = 0; i < gameicons.Count; i++)
            {
                gameicons[i].SetPositionsOnRotate();
                gameicons[i].vLocation.X = Spacek * 0.5f + x * Spacek + GeneralUI.DeviceStuff.MobileDeviceFrame.LeftSpace;
                gameicons[i].vLocation.Y = GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + 200f + y * yStep;

                x++;
                // Wrapping to the next row once x reaches PerRow fills rows left to right, top to
                // bottom.
                if (x >= PerRow)
                {
                    x = 0;
                    y++;
                }
            }

            // Runs last, once every icon has its new location.
            controlmatrix.SetPositionsOnRotate(this);
        }
    }
}
