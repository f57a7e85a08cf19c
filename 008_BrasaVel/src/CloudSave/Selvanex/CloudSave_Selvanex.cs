/*
 * Builds game-server requests to store or fetch a save string for an account id. Each request is
 * handed the caller's callback for the outcome.
 */
using Spring.Comms;
using BrasaVel.ServerQuery;

namespace BrasaVel.CloudSave.Selvanex
{
    /// <summary>
    /// The save kept on the game server under the player's account id.
    /// </summary>
    public class CloudSave_Selvanex
    {
        public delegate void Del_SaveToSelvanexCloudComplete(CloudSaveState state);
        public delegate void Del_LoadFromSelvanexCloudComplete(CloudSaveState state, string data);

        public static void SaveToCloud(string SelvanexUID, string SaveData, Del_SaveToSelvanexCloudComplete callback)
        {
            // The id is passed through SocialTypes.PrependReturn with SocialType.Selvanex. The
            // request object is not kept, so the callback is the only way to learn the result.
            new DoCloudSaveOnServer(callback, new CloudSaveOnServer()
            {
                i = SocialTypes.PrependReturn(SocialType.Selvanex, SelvanexUID),
                d = SaveData
            });
        }

        public static void LoadFromCloud(string SelvanexUID, Del_LoadFromSelvanexCloudComplete callback)
        {
            // Builds the id the same way as SaveToCloud; the save text comes back as the
            // callback's data argument.
            new DoCloudLoadFromServer(callback, new GetCloudSaveFromServer()
            {
                i = SocialTypes.PrependReturn(SocialType.Selvanex, SelvanexUID)
            });
        }
    }
}
