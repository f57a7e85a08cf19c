using Android.Graphics;
using GooglePlayServices;
using Spring.Comms;
using BrasaVel.CloudSave.Selvanex;

namespace BrasaVel.CloudSave
{
    /// <summary>
    /// Saves the game to, and loads it from, the cloud. cloudesavestate is what the cloud-save
    /// screens poll: NOTHINGHAPPENEDYET while a save runs, WAITING while a load runs, then the
    /// outcome.
    /// </summary>
    public static class CloudSaveManager
    {
        public static CloudSaveState cloudesavestate = CloudSaveState.NOTHINGHAPPENEDYET;
        public static bool HasPix;
        public static string LastLoadedCLoudSave;

        static GooglePlayServicesManager gpgsm;
        static Bitmap saveimage;
        static bool OpeningGoogleDrive;

        public static void Init(GooglePlayServicesManager _gpgsm, Bitmap _saveimage)
        {
            gpgsm = _gpgsm;
            saveimage = _saveimage;
        }

        /// <summary>
        /// RequestSent is false when nothing went out: not the account's cloud, not connected, or
        /// blocked during an account conflict (state BLOCKED).
        /// </summary>
        public static void TryToSaveToCloud(SocialType socialtype, out bool RequestSent, string UID, string SaveData, string Description)
        {
            RequestSent = false;
            if (SocialManagerMain.BlockSaveGameDuringAccountConflict)
            {
                cloudesavestate = CloudSaveState.BLOCKED;
                return;
            }
            if (socialtype != SocialType.Selvanex || SocialManagerMain.commsManager == null || !SocialManagerMain.commsManager.ConnectedToServer)
            {
                return;
            }
            cloudesavestate = CloudSaveState.NOTHINGHAPPENEDYET;
            RequestSent = true;
            CloudSave_Selvanex.SaveToCloud(UID, SaveData, SaveComplete);
        }

        public static void TryToLoadFromCloudSave(SocialType socialtype, out bool RequestSent, string UID)
        {
            RequestSent = false;
            if (socialtype != SocialType.Selvanex || SocialManagerMain.commsManager == null || !SocialManagerMain.commsManager.ConnectedToServer)
            {
                return;
            }
            cloudesavestate = CloudSaveState.WAITING;
            RequestSent = true;
            CloudSave_Selvanex.LoadFromCloud(UID, LoadComplete);
        }

        static void SaveComplete(CloudSaveState state)
        {
            if (state == CloudSaveState.Saving_SaveSuccess)
            {
                cloudesavestate = CloudSaveState.SUCCESS;
            }
            else if (state == CloudSaveState.Error_TimeOut)
            {
                cloudesavestate = CloudSaveState.TIMEDOUT;
            }
            else
            {
                cloudesavestate = CloudSaveState.FAILED;
            }
        }

        /// <summary>
        /// A loaded save is kept in LastLoadedCLoudSave for the screen that compares it with the
        /// local one.
        /// </summary>
        static void LoadComplete(CloudSaveState state, string data)
        {
            if (state == CloudSaveState.Loading_Success)
            {
                LastLoadedCLoudSave = data;
                cloudesavestate = CloudSaveState.COMPARECLOUD;
            }
            else if (state == CloudSaveState.Error_StringNullOrEmpty)
            {
                cloudesavestate = CloudSaveState.NULLDATA;
            }
            else if (state == CloudSaveState.Error_TimeOut)
            {
                cloudesavestate = CloudSaveState.TIMEDOUT;
            }
            else
            {
                cloudesavestate = CloudSaveState.FAILED;
            }
        }

        /// <summary>
        /// Saved games on Google Drive need the player signed in to Google Play Games; the outcome
        /// is set by UpdateCloudSaveManager.
        /// </summary>
        public static void TryToOpenGoogleDrive(string UID, string Description, string FileName)
        {
            OpeningGoogleDrive = true;
            cloudesavestate = CloudSaveState.WAITING;
        }

        public static void UpdateCloudSaveManager()
        {
            if (OpeningGoogleDrive)
            {
                OpeningGoogleDrive = false;
                cloudesavestate = gpgsm != null && gpgsm.IsSignedIn() ? CloudSaveState.NOTFOUND : CloudSaveState.FAILED;
            }
        }

        public static void OnAppPause()
        {
        }

        public static void OnAppResume()
        {
        }
    }
}
