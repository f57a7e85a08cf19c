/*
 * Saves the running game's player, then acts out the next start in the same process: it
 * disconnects, builds a fresh player, starts the admin comm manager with it on Servers.LIVE, loads
 * the saved fish data into it and waits for login. The test passes when the loaded player has the
 * same PIX id and SpringCommManager's PIXID is that id with "PIX|" in front.
 */
using BrasaVel.Server;
using DesertIslandFishing;
using Spring.Comms;
using Xunit;

namespace Tests.DesertIslandFishing
{
    [Collection("Running game")]
    public class SaveTests
    {
        readonly RunningGame game;
        public SaveTests(RunningGame game) { this.game = game; }

        [Fact]
        public void TheNextStartLogsInToTheSavedAccount()
        {
            game.ReachMenu();
            bool HasPix = false;
            string pix = game.OnGameThread(() =>
            {
                // BlockSave is cleared so that SaveThisPlayer writes the save.
                GameFlags.BlockSave = false;
                game.Player.SaveThisPlayer(false, false, false);
                return game.Player.socialmanager.GetUser().GetPixUID(out HasPix);
            });

            // The next start: Game1.Initialize hands a fresh player to the server manager, then the splash loads the save into it.
            Player next = game.OnGameThread(() =>
            {
                SpringCommManager.Singleton.Disconnect();
                Player fresh = new Player(0, global::TaldeVan.TaldeVanManager.Instance);
                // LoginFinished is reset so the wait below finishes on this login and not an
                // earlier one.
                AdminCommManager.Singleton.LoginFinished = false;
                AdminCommManager.Singleton.Init(fresh.socialmanager, Servers.LIVE);
                fresh.fishdata = game.Player.fishdata;
                Assert.True(fresh.LoadThisPlayer(fresh.fishdata, game.Game.Content, false));
                return fresh;
            });
            game.WaitFor(() => AdminCommManager.Singleton.LoginFinished);

            Assert.Equal(pix, game.OnGameThread(() => next.socialmanager.GetUser().GetPixUID(out HasPix)));
            Assert.Equal("PIX|" + pix, SpringCommManager.Singleton.PIXID);
        }
    }
}
