/*
 * Blocks saving, then ends itself once the player is back to waiting to cast and the static
 * IsCatchingPalm flag has been cleared outside this class; at that point it restores saving and
 * re-blocks the journal and palm pilot taps.
 */
using DesertIslandFishing.FishingGameMode.GameController;
using DesertIslandFishing.GeneralUI.GameHUD;

namespace DesertIslandFishing.Tutorials.Individual
{
    class CatchingPalmPilot
    {
        internal static bool IsCatchingPalm = false;
        int StateFlipped = 0;
        float ExceptionTimer = 0;
        public CatchingPalmPilot()
        {
            IsCatchingPalm = true;
            StateFlipped = 0;
            GameFlags.BlockSave = true;
        }

        public void UpdateCatchingPalmPilot(Player player, float DeltaTime)
        {


            if (player.livestats.getfishinggamestate() == FishGameState.WaitingToCasst)
            {
                GameFlags.UI_BlockJournalTap = false;
                // Counts frames spent waiting to cast; any nonzero count lets the exit check below
                // run.
                StateFlipped++;
            }

            if (StateFlipped > 0 && !IsCatchingPalm)
            {
                GameFlags.UI_BlockJournalTap = true;
                GameFlags.UI_BlockPalmPilotTap = true;
                GameFlags.BlockSave = false;
                TutorialManager.DeactivateTutorial(player);
            }
        }

        public void DrawCatchingPalmPilot()
        {

        }

    }
}
