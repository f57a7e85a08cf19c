using DesertIslandFishing;
using Xunit;

namespace Tests.DesertIslandFishing
{
    [Collection("Running game")]
    public class GameStartTests
    {
        readonly RunningGame game;
        public GameStartTests(RunningGame game) { this.game = game; }

        [Fact]
        public void StartsThroughMainActivityAndReachesTheIslandMenu()
        {
            game.ReachMenu();

            Assert.Equal(GAMESTATE.Menu, game.OnGameThread(() => Game1.gamestate));
        }
    }
}
