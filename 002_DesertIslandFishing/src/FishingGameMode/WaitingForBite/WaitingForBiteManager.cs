/*
 * Waits a random 1.5–3 seconds for a bite and records whether the player tapped or pulled the line
 * during the wait. Drawing does nothing.
 */
namespace DesertIslandFishing.FishingGameMode.WaitingForBite
{
    class WaitingForBiteManager
    {
        float WaitCounter;

        public WaitingForBiteManager(GameController.CatchingMechanic.CatchCalculator.FishDrop fishdrop, Player player)
        {

            WaitCounter = SEngine.MathStuff.getRandomFloat(1.5f, 3f, Game1.Rnd);

            // The tap flag is cleared per cast, so only input from this wait counts.
            player.livestats.PlayerTappedDuringPreCast = false;
        }

        public bool UpdateWaitingForBiteManager(float DeltaTime,Player player)
        {
            // Tap or analogue pull is recorded on every call, even after the wait has ended.
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0f ||
                player.inputmap.AnalogueLineForce > 0f)
            {
                player.livestats.PlayerTappedDuringPreCast = true;
            }

            if (WaitCounter > 0f)
            {
                WaitCounter -= DeltaTime;

                // Returns true only on the single frame the counter crosses zero. After that the
                // counter stays at or below zero and every later call returns false.
                if (WaitCounter <= 0f)
                {
                    return true;
                }
            }

            return false;
        }

        public void DrawWaitingForBiteManager()
        {

        }
    }
}
