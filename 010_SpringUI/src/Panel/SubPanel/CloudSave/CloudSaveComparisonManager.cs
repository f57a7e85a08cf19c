/*
 * Runs the choice between keeping the local save and taking the cloud save, shown as two sliding
 * panels. The constructor switches the caller's state to COMPARE through the ref parameter and
 * builds panel 0 (the cancel side) and panel 1 (the cloud side). Each update polls both panels. A
 * touch on panel 1 loads the last loaded cloud save through the UI cloud save interface, a touch
 * on panel 0 does nothing more, and either touch starts both panels sliding out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Player;
using Spring.UI.Generic;
using Spring.UI.Popup;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel;
using System;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.CloudSave
{
    class CloudSaveComparisonManager
    {
        CloudSaveComparisonPanel[] comparisonPanels;

        /// <summary>
        /// Set by Exit; it blocks a second choice while the panels slide away and gates the
        /// finished check below.
        /// </summary>
        bool Exiting;
        

        public CloudSaveComparisonManager(ref CloudSaveManagerState managerState)
        {
            managerState = CloudSaveManagerState.COMPARE;

            comparisonPanels = new CloudSaveComparisonPanel[2];
            comparisonPanels[0] = new CloudSaveComparisonPanel(false);
            comparisonPanels[1] = new CloudSaveComparisonPanel(true);
            Exiting = false;


            SetPositionsOnRotate();

        }


        public Boolean UpdateCloudSaveComparisonManager(Player player, float DeltaTime)
        {
            
            // Each panel is updated before the Exiting test, so both lerps keep moving during the
            // exit animation.
            if(comparisonPanels[0].UpdateCloudSaveComparisonPanel(player, DeltaTime) && !Exiting)
            {
                CancelCloudSave();
                Exit();
            }
            if (comparisonPanels[1].UpdateCloudSaveComparisonPanel(player, DeltaTime) && !Exiting)
            {

                ConfirmCloudSave();
                Exit();




            }
            // True only once Exit has run and both panels have reached their end positions.
            if(Exiting && comparisonPanels[0].ExitDone() && comparisonPanels[1].ExitDone())
            {
                return true;
            }
            return false;
        }

        void ConfirmCloudSave()
        {
            if (SpringUI_Main.cloudSaveInterface != null)
            {
                SpringUI_Main.cloudSaveInterface.LoadCloudSaveData(BrasaVel.CloudSave.CloudSaveManager.LastLoadedCLoudSave);
            }
        }

        void CancelCloudSave()
        {
        }

        void Exit()
        {
            this.Exiting = true;
            this.comparisonPanels[0].Exit();
            this.comparisonPanels[1].Exit();
        }

        public void DrawCloudSaveComparisonManager(Vector2 offset, Texture2D spritesheet, SEngine.SpringFont springfont, SpriteBatch spritebatch )
        {
            this.comparisonPanels[0].DrawCloudSaveComparisonPanel(offset, spritesheet, springfont, spritebatch);
            this.comparisonPanels[1].DrawCloudSaveComparisonPanel(offset, spritesheet, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            this.comparisonPanels[0].SetPositionsOnRotate();
            this.comparisonPanels[1].SetPositionsOnRotate();
        }
    }
}
