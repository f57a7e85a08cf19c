/*
 * Lists cloud-save progress values: saving and loading stages with their results, error cases, a
 * second set of upper-case status values, and None as the last member.
 */
namespace BrasaVel.CloudSave
{
    public enum CloudSaveState
    {
        SavingToCloud,
        Saving_SaveSuccess,
        Saving_SaveFailed,


        LoadingFromCloud,
        Loading_Success,
        Loading_LoadError,


        ErrorNotSignedIn,
        Error_StringNullOrEmpty,
        Error_TimeOut,
        Error_iCloudNotSetup,


        // What CloudSaveManager.cloudesavestate shows the cloud-save screens.
        NOTHINGHAPPENEDYET,
        WAITING,
        SUCCESS,
        FAILED,
        BLOCKED,
        TIMEDOUT,
        COMPARECLOUD,
        NULLDATA,
        INVALIDDATA,
        NOTFOUND,

        None
    }
}
