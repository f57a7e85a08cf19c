using DesertIslandFishing.Journal.SelfHelpBookEarned;
using DesertIslandFishing.RewardReveal;

namespace DesertIslandFishing.GiveItem
{
    /// <summary>
    /// The give-item screen. A pending gift in the player's stats is revealed by the book reveal,
    /// which grants it and picks the next screen; with nothing pending, the plain reward reveal
    /// shows and returns to the screen that opened this one.
    /// </summary>
    class GiveItemManager
    {
        SelfHelpBookRevealManager bookreveal;
        RewardRevealManager rewardreveal;

        public GiveItemManager(Player player)
        {
            if (player.stats.GetNumberofSfts() > 0)
            {
                bookreveal = new SelfHelpBookRevealManager(player);
            }
            else
            {
                RewardRevealManager.previousgamestatetoreturntoAfterReveal = Game1.Previousgamestate;
                rewardreveal = new RewardRevealManager();
            }
        }

        public void UpdateGiveItemManager(float DeltaTime, Player player)
        {
            if (bookreveal != null)
                bookreveal.UpdateSelfHelpBookRevealManager(DeltaTime, player);
            else
                rewardreveal.UpdateRewardRevealManager(DeltaTime, player);
        }

        public void DrawGiveItemManager()
        {
            if (bookreveal != null)
                bookreveal.DrawSelfHelpBookRevealManager();
            else
                rewardreveal.DrawRewardRevealManager();
        }
    }
}
