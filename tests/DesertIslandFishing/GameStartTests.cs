using System.Linq;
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

            // Whichever test ran first: from MainActivity the splash led to the logo screen and a tap there to
            // the menu, with no screen switched by a test on the way.
            GAMESTATE[] states = game.OnGameThread(() => game.StatesFromStart.ToArray());
            Assert.Equal(new[] { GAMESTATE.SplashScreen, GAMESTATE.LogoScreen, GAMESTATE.Menu }, states);
        }
    }
}
