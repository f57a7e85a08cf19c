/*
 * Counts a two-second timer down, but only while the player's fishing state is Catching. Drawing
 * and rotation handling do nothing.
 */
namespace DesertIslandFishing.FishingGameMode.MiniFishSwipe.SM
{
    class SwipeManager
    {
        float TimeToFlip;
        public SwipeManager()
        {
            TimeToFlip = 2f;
        }

        public void UpdateSwipeManager(float DeltaTime, Player player)
        {
            // Only counts down while above zero, so the count stops once the timer runs out.
            if (player.livestats.getfishinggamestate() == GameController.FishGameState.Catching && TimeToFlip > 0f)
            {
                TimeToFlip -= DeltaTime;
            }
        }

        public void DrawSwipeManager()
        { }

        public void SetPositionsOnRotate()
        { }

    }
}
