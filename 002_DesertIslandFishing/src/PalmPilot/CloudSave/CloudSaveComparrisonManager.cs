/*
 * Lets the player choose between the local save and the most recently downloaded cloud save by
 * showing both side by side. The constructor saves the local player and blocks further saves. It
 * then loads the cloud save into a second Player, which is given the local player's fishdata, and
 * builds one panel for each player. Each frame both panels update. A press on the local panel
 * cancels, and a press on the cloud panel loads the cloud save into the real player; either one
 * starts both panels sliding away. Update returns true only once both panels have finished
 * leaving.
 */
using Microsoft.Xna.Framework;
using DesertIslandFishing.PalmPilot;
using DesertIslandFishing.PalmPilot.Options.CloudSave;
using SEngine;
namespace DesertIslandFishing.PalmPilot.CloudSave
{
    class CloudSaveComparrisonManager
    {
        ComparrisonPanel[] comparrisonpanels;
        bool Exiting;
        public CloudSaveComparrisonManager(ref CloudSavescreenstat screenstate, Player player,TaldeVan.TaldeVanManager taldevanmanager)
        {
            // Sets the caller's state through the ref parameter, so the owning screen knows the
            // download comparison is now showing.
            screenstate = CloudSavescreenstat.CompareSuccessfulDownload;

            comparrisonpanels = new ComparrisonPanel[2];

            // The local player is saved before saves are blocked. The BlockSave flag then stays
            // set until ConfirmCloudSave or CancelCloudSave clears it.
            player.SaveThisPlayer(false, false, false);
            GameFlags.BlockSave = true;
            Player cloudplayer = new Player(0,taldevanmanager);
            cloudplayer.fishdata = player.fishdata;
            cloudplayer.LoadThisPlayerFromCloudSave(BrasaVel.CloudSave.CloudSaveManager.LastLoadedCLoudSave, true);

            comparrisonpanels[0] = new ComparrisonPanel(player, false,cloudplayer);
            comparrisonpanels[1] = new ComparrisonPanel(cloudplayer, true,player);

            SetPositionsOnRotate();
            Exiting = false;
        }

        void ConfirmCloudSave(Player player)
        {
            // The block set in the constructor is lifted before the cloud data is loaded and saved
            // below.
            GameFlags.BlockSave = false;
            GameFlags.ResetFlagsForCloudSave();
            Tutorials.TutorialManager.activeTutorial = Tutorials.TutorialType.None;
            player.LoadThisPlayerFromCloudSave(BrasaVel.CloudSave.CloudSaveManager.LastLoadedCLoudSave, false);
            player.SaveThisPlayer(false, false, false);
            Game1.SetNextGameState(GAMESTATE.CharacterSwap);
            Game1.screenfade.BeginFade(true);
        }

        public bool UpdateCloudSaveComparrisonManager(Player player, float DeltaTime)
        {
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
           // UpdateComparrisonPanel comes before the !Exiting test so it still runs every frame
           // while exiting. That call is what advances each panel's slide-out lerp, and ExitDone
           // depends on it.
           if( comparrisonpanels[0].UpdateComparrisonPanel(DeltaTime, player) && !Exiting)
           {
               CancelCloudSave();
               Exit();
           }

           if (comparrisonpanels[1].UpdateComparrisonPanel(DeltaTime, player) && !Exiting)
           {
               ConfirmCloudSave(player);
               Exit();
           }

           // Exiting stays true once set, so a second button press after the first is ignored and
           // the method keeps returning false until both slides end.
           if (Exiting)
           {
               if (comparrisonpanels[0].ExitDone() && comparrisonpanels[1].ExitDone())
               {
                   return true;
               }
           }

            return false;
        }

        void Exit()
        {
            Exiting = true;
            comparrisonpanels[0].Exit();
            comparrisonpanels[1].Exit();
            GameFlags.BlockExitFromDevice = false;
        }

        public void CancelCloudSave()
        {
            GameFlags.BlockSave = false;
        }

        public void DrawCloudSaveComparrisonManager(Vector2 Offset)
        {
            comparrisonpanels[0].DrawComparrisonPanel(Offset);
            comparrisonpanels[1].DrawComparrisonPanel(Offset);
        }

        public void SetPositionsOnRotate()
        {
            comparrisonpanels[0].SetPositionsOnRotate();
            comparrisonpanels[1].SetPositionsOnRotate();
        }
    }
}
