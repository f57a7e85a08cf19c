/*
 * Drives the cloud save sub-panel as a state machine held in currentState. In NONE the three
 * buttons take input: id 0 sends the local save to the cloud, id 1 requests a cloud load and id 2
 * opens a Google Drive save, each moving into a waiting state once its request goes out. Every
 * frame the waiting states poll the shared static CloudSaveManager.cloudesavestate, which both
 * this class and CloudSaveManager write. A final result becomes a popup through DoPopUp, which
 * also returns to NONE, while COMPARECLOUD builds a comparison manager that holds the state at
 * COMPARE until the player picks a save.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.UI.Popup;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel;
using Spring.UI.Panel.SubPanel.PleaseWait;
using BrasaVel; 
using System;
using BrasaVel.CloudSave;
using Spring.UI.Popup.CloudSave;

namespace Spring.UI.Panel.SubPanel.CloudSave
{
    class GameCloudSaveManager
    {
        /// <summary>
        /// Button order fixes the ids handled in the update: save is 0, load is 1 and Drive is 2.
        /// </summary>
        PanelButtonsContainer buttonContainer;

        /// <summary>
        /// Passed by ref into the comparison manager, which sets it to COMPARE from its
        /// constructor.
        /// </summary>
        CloudSaveManagerState currentState;

        /// <summary>
        /// Created only when a COMPARECLOUD result arrives and used only while the state is
        /// COMPARE.
        /// </summary>
        CloudSaveComparisonManager comparer;

        /// <summary>
        /// Created each time a save or load wait begins; drawing reads it only in WAITING_SAVE and
        /// WAITING_LOAD.
        /// </summary>
        PleaseWaitPage pleaseWaitPage;

        public GameCloudSaveManager(SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            this.buttonContainer = new PanelButtonsContainer(new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), rootPanel.GetPanelSize());
            this.buttonContainer.AddButton(TextDB.GetText(StringID.CloudSaveSave), 400);
            this.buttonContainer.AddButton(TextDB.GetText(StringID.CloudSaveLoad), 400);
            this.buttonContainer.AddButton("Save to Google Drive", 400);
            this.buttonContainer.SetPositionsOnRotate(rootPanel);

            // Starting in NONE lets the buttons take input on the first update.
            this.currentState = CloudSaveManagerState.NONE;

            rootPanel.SetHeaderText(TextDB.GetText(StringID.CloudSave));
            rootPanel.SetHeaderBackButtonActive(true);

            SetPositionsOnRotate();
        }

        public void UpdateGameCloudSaveManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 offset, ref bool closePanel)
        {
            // Buttons are read only in NONE, so no second request can start while one is pending
            // or the comparison is open.
            if (this.currentState == CloudSaveManagerState.NONE)
            {
                int id = -1;

                this.buttonContainer.UpdatePanelButtonsContainer(player, DeltaTime, offset, out id);

                // The switch has no default, so any id other than 0, 1 or 2 starts nothing.
                switch (id)
                {
                    case 0:

                        this.SaveToCloud(socialmanager);

                        break;
                    case 1:

                        this.LoadFromCloud(socialmanager);

                        break;
                    case 2:

                        this.OpenPlatformCloudSave(socialmanager);

                        break;
                }
            }



            // Runs in the same frame as a button press, so a request that has already moved the
            // state to a waiting value is polled at once.
            switch (this.currentState)
            {
                case CloudSaveManagerState.WAITING_SAVE:
                case CloudSaveManagerState.WAITING_LOAD:

                    // Save and load waits animate the same please-wait page.
                    this.pleaseWaitPage.UpdatePleaseWaitPage(DeltaTime);

                    if (this.currentState == CloudSaveManagerState.WAITING_SAVE)
                    {
                        // The save wait ends on any value other than NOTHINGHAPPENEDYET; values
                        // without their own branch show the unknown error, and every branch goes
                        // through DoPopUp, which returns the state to NONE.
                        if (CloudSaveManager.cloudesavestate != CloudSaveState.NOTHINGHAPPENEDYET)
                        {
                            if (CloudSaveManager.cloudesavestate == CloudSaveState.SUCCESS)
                            {
                                DoPopUp(TextDB.GetText(StringID.CloudSaveSuccess));
                            }
                            else if (CloudSaveManager.cloudesavestate == CloudSaveState.FAILED)
                            {
                                DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                            }
                            else if (CloudSaveManager.cloudesavestate == CloudSaveState.BLOCKED)
                            {
                                DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.CloudsaveBlocked));
                            }
                            else if (CloudSaveManager.cloudesavestate == CloudSaveState.TIMEDOUT)
                            {
                                DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorTimeOut));
                            }
                            else
                            {
                                DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                            }
                        }
                    }
                    else if (this.currentState == CloudSaveManagerState.WAITING_LOAD)
                    {
                        // The load wait ends on any value other than WAITING; unmatched values
                        // show the load failure with an unknown error.
                        if (CloudSaveManager.cloudesavestate != CloudSaveState.WAITING)
                        {
                            if (CloudSaveManager.cloudesavestate == CloudSaveState.COMPARECLOUD)
                            {
                                // The constructor switches currentState to COMPARE through the ref
                                // argument, so the next update goes to the comparison branch.
                                comparer = new CloudSaveComparisonManager(ref currentState);
                            }
                            else if (CloudSaveManager.cloudesavestate == CloudSaveState.BLOCKED)
                            {
                                DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.CloudsaveBlocked));
                                throw new Exception("Need to format StringID.CloudsaveBlocked to remove the {0} and {1}");
                            }
                            else if (CloudSaveManager.cloudesavestate == CloudSaveState.INVALIDDATA)
                            {
                                DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                            }
                            else if (CloudSaveManager.cloudesavestate == CloudSaveState.TIMEDOUT)
                            {
                                DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorTimeOut));
                            }
                            else
                            {
                                DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                            }
                        }
                    }
                    break;
                case CloudSaveManagerState.WAITING_GDRIVE:

                    // Unlike the save and load branches, this one pumps the cloud save manager
                    // itself each frame before checking its state.
                    BrasaVel.CloudSave.CloudSaveManager.UpdateCloudSaveManager();

                    // No please-wait page is drawn in this state, only the buttons.
                    if (CloudSaveManager.cloudesavestate != CloudSaveState.WAITING)
                    {
                        if (CloudSaveManager.cloudesavestate == CloudSaveState.SUCCESS)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveSuccess));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.FAILED)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.COMPARECLOUD)
                        {
                            comparer = new CloudSaveComparisonManager(ref currentState);
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NULLDATA)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.BLOCKED)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.CloudsaveBlocked));
                            throw new Exception("Need to format StringID.CloudsaveBlocked to remove the {0} and {1}");
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NOTFOUND)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.CloudsaveBlocked));
                        }
                        else
                        {
                            throw new Exception("NOT HANDLED????");
                        }
                    }
                    break;
                case CloudSaveManagerState.COMPARE:

                    // Either choice closes the comparison once both halves have slid away.
                    if (this.comparer.UpdateCloudSaveComparisonManager(player, DeltaTime))
                    {
                        // Back in NONE the buttons take input again; the old comparer stays
                        // assigned but is not read until a new one replaces it.
                        this.currentState = CloudSaveManagerState.NONE;
                    }
                    break;
                case CloudSaveManagerState.WAITING_ICLOUD:


                    // Waits while the value is WAITING or NOTHINGHAPPENEDYET; a value with no
                    // branch here leaves currentState unchanged, so the wait continues.
                    if (CloudSaveManager.cloudesavestate != CloudSaveState.WAITING && CloudSaveManager.cloudesavestate != CloudSaveState.NOTHINGHAPPENEDYET)
                    {
                        if (CloudSaveManager.cloudesavestate == CloudSaveState.SUCCESS)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveSuccess));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.FAILED)
                        {
                            DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.COMPARECLOUD)
                        {
                            comparer = new CloudSaveComparisonManager(ref currentState);
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NULLDATA)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.BLOCKED)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.CloudsaveBlocked));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.INVALIDDATA)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NOTFOUND)
                        {
                            DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.CloudsaveBlocked));
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Every terminal result in the update goes through here, and the reset to NONE is what
        /// ends each waiting state.
        /// </summary>
        void DoPopUp(string text)
        {
            CloudSavePopup popup = new CloudSavePopup(text);
            PopupQueueManager.Singleton.AddPopupToQueue(popup);

            this.currentState = CloudSaveManagerState.NONE;
        }

        void SaveToCloud(SocialManagerMain socialmanager)
        {
            // A save starts only from NONE.
            if (this.currentState == CloudSaveManagerState.NONE)
            {
                if (SpringUI_Main.cloudSaveInterface == null)
                {
                    // With no cloud save interface the shared state is marked FAILED but
                    // currentState stays NONE, so this path queues no popup.
                    CloudSaveManager.cloudesavestate = CloudSaveState.FAILED;
                    return;
                }

                string SaveData = SpringUI_Main.cloudSaveInterface.GetLocalSaveData();

                // During an account conflict nothing is sent: the state becomes WAITING_SAVE with
                // FAILED already stored, so the update switch in the same frame queues the
                // failed-unknown popup and returns to NONE.
                if(SocialManagerMain.BlockSaveGameDuringAccountConflict == true)
                {
                    currentState = CloudSaveManagerState.WAITING_SAVE;
                    pleaseWaitPage = new PleaseWaitPage();
                    pleaseWaitPage.SetPositionsOnRotate();
                    CloudSaveManager.cloudesavestate = CloudSaveState.FAILED;

                    return;
                }

                Boolean SentRequest = false;

                Boolean pix = false;
                // The out flag decides whether a request is sent; when it is false the pair's UID
                // is not read and no request goes out.
                SocialPair pair = socialmanager.GetUser().GetThisSocialPair(Spring.Comms.SocialType.Selvanex, out pix);
                if (pix == true)
                {

                    // HasPix mirrors the out flag for the cloud save manager.
                    CloudSaveManager.HasPix = true;


                    // SentRequest is set by this call; if it stays false, the failure popup below
                    // is shown instead of a wait.
                    CloudSaveManager.TryToSaveToCloud(Spring.Comms.SocialType.Selvanex, out SentRequest, pair.UID, SaveData, "");

                }
                else
                {
                    CloudSaveManager.HasPix = false;
                }

                if (SentRequest == true)
                {

                    // The page is built and positioned before the state changes, since drawing
                    // reads it as soon as the state is WAITING_SAVE.
                    pleaseWaitPage = new PleaseWaitPage();
                    pleaseWaitPage.SetPositionsOnRotate();
                    this.currentState = CloudSaveManagerState.WAITING_SAVE;
                }
                else
                {

                    DoPopUp(TextDB.GetText(StringID.CloudSaveFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                }
            }
        }

        void LoadFromCloud(SocialManagerMain socialmanager)
        {
            // Same guard as saving: a load starts only from NONE.
            if (this.currentState == CloudSaveManagerState.NONE)
            {
                bool Confirmed = false;

                bool pix;
                SocialPair pair = socialmanager.GetUser().GetThisSocialPair(Spring.Comms.SocialType.Selvanex, out pix);
                if(pix == true)
                {
                    // Confirmed stays false unless this call sets it, which includes the case
                    // where the out flag is false and no call is made.
                    CloudSaveManager.TryToLoadFromCloudSave(Spring.Comms.SocialType.Selvanex, out Confirmed, pair.UID);
                }

                
                
                if(Confirmed == true)
                {
                    pleaseWaitPage = new PleaseWaitPage();
                    pleaseWaitPage.SetPositionsOnRotate();
                    this.currentState = CloudSaveManagerState.WAITING_LOAD;
                }
                else
                {
                    // A load that was not confirmed ends at once with a failure popup and no wait.
                    DoPopUp(TextDB.GetText(StringID.LoadFailed) + " " + TextDB.GetText(StringID.ErrorUnknown));
                }
                
                
            }
        }

        /// <summary>
        /// Does not check currentState itself; its only caller here runs in NONE.
        /// </summary>
        void OpenPlatformCloudSave(SocialManagerMain socialmanager)
        {
            string PlayerUID = "";

            if(PlayerUID == null)
            {
                CloudSaveManager.cloudesavestate = CloudSaveState.NULLDATA;
            }
            else
            {
                // WAITING is set before the request, and the screen then waits in the Drive
                // waiting state.
                CloudSaveManager.cloudesavestate = CloudSaveState.WAITING;
                CloudSaveManager.TryToOpenGoogleDrive(PlayerUID, "", GetCloudSaveFileName());
                // From here the update pumps the manager every frame until cloudesavestate leaves
                // WAITING.
                this.currentState = CloudSaveManagerState.WAITING_GDRIVE;
            }
        }

        string GetCloudSaveFileName()
        {
            // Joins SAVE with day, month, year, hour and second, unpadded and separated by
            // underscores; minutes are not included, and DateTime.Now is read once per field.
            return "SAVE" + DateTime.Now.Day.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Second.ToString();
        }

        public void DrawGameCloudSaveManager(Vector2 offset, Texture2D spritesheet, SEngine.SpringFont springfont, SpriteBatch spritebatch)
        {
            // Buttons are always drawn; the please-wait page or the comparison is drawn over them.
            this.buttonContainer.DrawPanelButtonsContainer(offset, spritebatch);

            // Only save and load waits show the please-wait page; the Drive and other waiting
            // states show the buttons alone.
            if (this.currentState == CloudSaveManagerState.WAITING_SAVE || this.currentState == CloudSaveManagerState.WAITING_LOAD)
            {
                pleaseWaitPage.DrawPleaseWaitPage(offset, springfont, spritebatch);
            }
            else if (this.currentState == CloudSaveManagerState.COMPARE)
            {
                this.comparer.DrawCloudSaveComparisonManager(offset, spritesheet, springfont, spritebatch);
            }
        }

        public void SetPositionsOnRotate()
        {

        }
    }
}
