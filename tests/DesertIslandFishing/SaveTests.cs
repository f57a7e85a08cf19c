using DesertIslandFishing;
using Xunit;

namespace Tests.DesertIslandFishing
{
    [Collection("Running game")]
    public class SaveTests
    {
        readonly RunningGame game;
        public SaveTests(RunningGame game) { this.game = game; }

        [Fact]
        public void ASavedPlayerComesBackWithItsProgress()
        {
            game.ReachMenu();
            int coins = game.OnGameThread(() =>
            {
                Player player = game.Player;
                // A new player's first-cast tutorial holds saves back until it ends; this player is past it.
                GameFlags.BlockSave = false;
                player.inventory.GiveCoins(123);
                player.SaveThisPlayer(false, false, false);
                return player.inventory.GetCoins(true);
            });

            // The splash loads the save into a fresh player the same way on the next start.
            int loaded = game.OnGameThread(() =>
            {
                Player next = new Player(0, global::TaldeVan.TaldeVanManager.Instance);
                next.fishdata = game.Player.fishdata;
                Assert.True(next.LoadThisPlayer(next.fishdata, game.Game.Content, false));
                return next.inventory.GetCoins(true);
            });

            Assert.Equal(coins, loaded);
        }
    }
}
