/*
 * Runs the cloud save page of the options as a small state machine kept in screenstate. From Home,
 * the save or load button sends a request and moves to a waiting state that polls
 * CloudSaveManager.cloudesavestate each frame; the result ends either in a message page or, for a
 * loaded save to compare, in a CloudSaveComparrisonManager that takes over update and draw until
 * it finishes. Every message returns to Home after a short delay and a tap, confirm or back. The
 * owner must call SetPositionOnRotate after layout changes so buttons, message and any open
 * comparison move together.
 */
using Microsoft.Xna.Framework;
using SEngine;
using BrasaVel;
using BrasaVel.CloudSave;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.GeneralUI.DeviceStuff;
using DesertIslandFishing.PalmPilot.CloudSave;
using DesertIslandFishing.PalmPilot.Options.LanguageSelect;

namespace DesertIslandFishing.PalmPilot.Options.CloudSave
{
    /// <summary>
    /// Cloud save page of the options. Save sends the save text to the player's account; load
    /// fetches the account's copy and shows it beside the local progress, where the player keeps
    /// one or the other. Both wait on BrasaVel's CloudSaveManager state and end in a message.
    /// </summary>
    class DIF_CloudSaveManager
    {
        SubPageBase subpage;
        SimpleButton SaveButton;
        SimpleButton LoadButton;
        WaitIcon waiticon;

        /// <summary>
        /// Only UpdateCloudSaveManager, ShowMessage and the comparison manager, which is given it
        /// by reference, change this.
        /// </summary>
        CloudSavescreenstat screenstate;
        /// <summary>
        /// Exists only while a downloaded save is being compared; it is null otherwise.
        /// </summary>
        CloudSaveComparrisonManager comparrison;

        string Message;
        float MessageTimer;
        float MessageScale;
        Vector2 MessageLocation;

        public DIF_CloudSaveManager(Player player, TaldeVan.TaldeVanManager taldevanmanager)
        {
            subpage = new SubPageBase(player, OptionsTState.CloudSave);
            SaveButton = new SimpleButton(Localized(StringID.CloudSaveSave));
            LoadButton = new SimpleButton(Localized(StringID.CloudSaveLoad));
            SaveButton.SetWidth(400);
            LoadButton.SetWidth(400);
            SaveButton.SetBlue();
            LoadButton.SetBlue();
            waiticon = new WaitIcon();
            screenstate = CloudSavescreenstat.Home;
            SetPositionOnRotate(player);
        }

        static string Localized(StringID id)
        {
            return SEngine.Localization.Localization.GetText((int)id).ToUpper();
        }

        /// <summary>
        /// Returns true when the page wants to close (home icon, on the home state only).
        /// </summary>
        public bool UpdateCloudSaveManager(Player player, float DeltaTime, Vector2 Offset, TaldeVan.TaldeVanManager taldevanmanager)
        {
            switch (screenstate)
            {
                case CloudSavescreenstat.Home:
                    // Save is checked first; when it is tapped the load button is not updated in
                    // that frame.
                    if (SaveButton.UpdateSimpleButton(player, Offset))
                    {
                        SaveToCloud(player);
                    }
                    else if (LoadButton.UpdateSimpleButton(player, Offset))
                    {
                        LoadFromCloud(player);
                    }
                    else
                    {
                        // The sub-page's own close request is passed out only from Home, and only
                        // when neither button was tapped.
                        return subpage.UpdateSubPageBase(player, DeltaTime, Offset);
                    }
                    break;

                case CloudSavescreenstat.WaitingForSave:
                    waiticon.UpdateWaitIcon(DeltaTime);
                    // The wait ends once the state has left NOTHINGHAPPENEDYET: SUCCESS shows the
                    // success text, any other state the failure text with ErrorText.
                    if (CloudSaveManager.cloudesavestate != CloudSaveState.NOTHINGHAPPENEDYET)
                    {
                        if (CloudSaveManager.cloudesavestate == CloudSaveState.SUCCESS)
                            ShowMessage(Localized(StringID.CloudSaveSuccess));
                        else
                            ShowMessage(Localized(StringID.CloudSaveFailed) + " " + ErrorText());
                    }
                    break;

                case CloudSavescreenstat.WaitingForLoad:
                    waiticon.UpdateWaitIcon(DeltaTime);
                    // Load waits while the state is WAITING; COMPARECLOUD opens the comparison,
                    // NULLDATA reports an empty cloud save, and anything else a failure with
                    // ErrorText.
                    if (CloudSaveManager.cloudesavestate != CloudSaveState.WAITING)
                    {
                        if (CloudSaveManager.cloudesavestate == CloudSaveState.COMPARECLOUD)
                        {
                            // While the comparison is open, leaving the device is blocked.
                            GameFlags.BlockExitFromDevice = true;
                            // The comparison manager receives screenstate by reference and so can
                            // change this page's state itself.
                            comparrison = new CloudSaveComparrisonManager(ref screenstate, player, taldevanmanager);
                        }
                        else if (CloudSaveManager.cloudesavestate == CloudSaveState.NULLDATA)
                            ShowMessage(Localized(StringID.LoadFailed) + " " + Localized(StringID.EmptyCloudSave));
                        else
                            ShowMessage(Localized(StringID.LoadFailed) + " " + ErrorText());
                    }
                    break;

                case CloudSavescreenstat.ShowingMessage:
                    MessageTimer -= DeltaTime;
                    // Input is ignored until the 0.3 timer has run out; after that a tap release
                    // (X above 0 in slot 0), confirm or back returns to Home.
                    if (MessageTimer <= 0f && (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.ConfirmPressed || player.inputmap.BackTapped))
                    {
                        // The back tap is cleared so the press that closed the message is not read
                        // again as a back.
                        player.inputmap.BackTapped = false;
                        screenstate = CloudSavescreenstat.Home;
                    }
                    break;

                case CloudSavescreenstat.CompareSuccessfulDownload:
                    // When the comparison reports it is done, it is dropped and the page returns
                    // to Home.
                    if (comparrison.UpdateCloudSaveComparrisonManager(player, DeltaTime))
                    {
                        comparrison = null;
                        screenstate = CloudSavescreenstat.Home;
                    }
                    break;
            }
            // Every state except Home returns false, so the page cannot be closed while waiting,
            // showing a message or comparing.
            return false;
        }

        static string ErrorText()
        {
            // Only TIMEDOUT has its own text; every other state reads as an unknown error.
            if (CloudSaveManager.cloudesavestate == CloudSaveState.TIMEDOUT)
                return Localized(StringID.ErrorTimeOut);
            return Localized(StringID.ErrorUnknown);
        }

        /// <summary>
        /// Saving needs the player's account id; without it the failure shows at once.
        /// </summary>
        void SaveToCloud(Player player)
        {
            bool valid;
            string uid = player.socialmanager.GetUser().GetPixUID(out valid);
            if (!valid)
            {
                ShowMessage(Localized(StringID.CloudSaveFailed) + " " + Localized(StringID.NotSignedIn));
                return;
            }

            // The save text is taken from SaveThisPlayer before sending; the last argument to
            // TryToSaveToCloud is left empty.
            string SaveData = player.SaveThisPlayer(true, false, true);
            bool RequestSent;
            CloudSaveManager.TryToSaveToCloud(Spring.Comms.SocialType.Selvanex, out RequestSent, uid, SaveData, "");
            // Only a sent request moves to waiting; a BLOCKED state shows an unknown error and any
            // other refusal shows the not-signed-in text.
            if (RequestSent)
                screenstate = CloudSavescreenstat.WaitingForSave;
            else if (CloudSaveManager.cloudesavestate == CloudSaveState.BLOCKED)
                ShowMessage(Localized(StringID.CloudSaveFailed) + " " + Localized(StringID.ErrorUnknown));
            else
                ShowMessage(Localized(StringID.CloudSaveFailed) + " " + Localized(StringID.NotSignedIn));
        }

        void LoadFromCloud(Player player)
        {
            bool valid;
            string uid = player.socialmanager.GetUser().GetPixUID(out valid);
            if (!valid)
            {
                ShowMessage(Localized(StringID.LoadFailed) + " " + Localized(StringID.NotSignedIn));
                return;
            }

            bool RequestSent;
            CloudSaveManager.TryToLoadFromCloudSave(Spring.Comms.SocialType.Selvanex, out RequestSent, uid);
            // Unlike saving, every refused load request shows the not-signed-in text.
            if (RequestSent)
                screenstate = CloudSavescreenstat.WaitingForLoad;
            else
                ShowMessage(Localized(StringID.LoadFailed) + " " + Localized(StringID.NotSignedIn));
        }

        void ShowMessage(string text)
        {
            Message = text;
            // Sets the 0.3 delay before the message can be dismissed.
            MessageTimer = 0.3f;
            screenstate = CloudSavescreenstat.ShowingMessage;
        }

        public void DrawCloudSaveManager(Vector2 Offset)
        {
            switch (screenstate)
            {
                case CloudSavescreenstat.Home:
                    SaveButton.DrawSimpleButton(Offset);
                    LoadButton.DrawSimpleButton(Offset);
                    subpage.DrawSubPageBase(Offset);
                    break;
                case CloudSavescreenstat.WaitingForSave:
                case CloudSavescreenstat.WaitingForLoad:
                    waiticon.DrawWaitIcon(Offset, AssetContainer.pointspritebatch);
                    subpage.DrawSubPageBase(Offset);
                    break;
                case CloudSavescreenstat.ShowingMessage:
                    TextFunctions.DrawJustifiedText(Message, MessageScale, MessageLocation + Offset, Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, true);
                    subpage.DrawSubPageBase(Offset);
                    break;
                // While comparing, only the comparison draws, without the sub-page frame.
                case CloudSavescreenstat.CompareSuccessfulDownload:
                    comparrison.DrawCloudSaveComparrisonManager(Offset);
                    break;
            }
        }

        public void SetPositionOnRotate(Player player)
        {
            subpage.SetPositionsOnRotate();
            waiticon.SetPositionsOnRotate();

            float StartY = MobileDeviceFrame.TopSpace + MobileDeviceFrame.TaskBarHeight + 150f;
            SaveButton.SetPositionsOnRotate(1);
            LoadButton.SetPositionsOnRotate(1);
            // Save sits 150 below the task bar and load 100 under it, both at X 512.
            SaveButton.vLocation = new Vector2(512f, StartY);
            LoadButton.vLocation = new Vector2(512f, StartY + 100f);

            MessageScale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(AssetContainer.TextScaleThree);
            MessageLocation = new Vector2(512f, 350f);

            // A comparison that is open is repositioned too, so rotating mid-compare keeps it in
            // place.
            if (comparrison != null)
                comparrison.SetPositionsOnRotate();
        }
    }
}
