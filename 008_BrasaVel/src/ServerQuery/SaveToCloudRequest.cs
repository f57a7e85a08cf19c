/*
 * Saves data to the cloud through SpringCommManager and reports a CloudSaveState to a
 * Del_SaveToSelvanexCloudComplete callback. As with loading, constructing DoCloudSaveOnServer
 * stores the callback and sends at once, and the reply lands in CallToDelegate. The callback
 * receives only a state, never data.
 */
using Spring.Comms;

namespace BrasaVel.ServerQuery
{
    public class CloudSaveOnServer : DataPacket
    {
        public string i;//id
        public string d;//data
    }

    public class CloudSaveOnServerResponse : DataPacket
    {
        public bool s { get; set; }
        public CloudSaveOnServerResponse() { }
    }

    class DoCloudSaveOnServer
    {
        CloudSave.Selvanex.CloudSave_Selvanex.Del_SaveToSelvanexCloudComplete delegateCallback;

        public DoCloudSaveOnServer(CloudSave.Selvanex.CloudSave_Selvanex.Del_SaveToSelvanexCloudComplete inDelegate, CloudSaveOnServer inDataPacket)
        {
            delegateCallback = inDelegate;
            DoRequest(inDataPacket);
        }

        public void DoRequest(CloudSaveOnServer inDataPacket)
        {
            // A refused request is reported as Error_TimeOut, the same state as a server timeout.
            bool result = SpringCommManager.Singleton.DoRequest<CloudSaveOnServerResponse>(inDataPacket, CallToDelegate);
            if (!result)
            {
                delegateCallback(CloudSave.CloudSaveState.Error_TimeOut);
            }
        }

        public void CallToDelegate(object inResponse)
        {
            CloudSaveOnServerResponse response = inResponse as CloudSaveOnServerResponse;
            
            if (response == null)
            {
                ErrorDataPacket edp = inResponse as ErrorDataPacket;
                if (edp != null)
                {
                    // The "NOT CONNECTED TO INTERNET" error head and a reply that is neither a
                    // response nor an error packet both map to ErrorNotSignedIn.
                    if (edp.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET")
                    {
                        delegateCallback(CloudSave.CloudSaveState.ErrorNotSignedIn);
                    }
                    else if (edp.MsgHeadStacks[0] == Spring.Comms.Errors.CommsError.TIMEOUT)
                    {
                        delegateCallback(CloudSave.CloudSaveState.Error_TimeOut);
                    }
                    else
                    {
                        delegateCallback(CloudSave.CloudSaveState.Saving_SaveFailed);
                    }
                }
                else
                {
                    delegateCallback(CloudSave.CloudSaveState.ErrorNotSignedIn);
                }
            }
            else
            {
                // Only s true counts as Saving_SaveSuccess. Both s false and unrecognised error
                // heads give Saving_SaveFailed.
                if (response.s)
                {
                    delegateCallback(CloudSave.CloudSaveState.Saving_SaveSuccess);
                }
                else
                {
                    delegateCallback(CloudSave.CloudSaveState.Saving_SaveFailed);
                }
            }
        }
    }

}
