/*
 * Loads a cloud save through SpringCommManager and reports a CloudSaveState, with the data on
 * success, to a Del_LoadFromSelvanexCloudComplete callback. Constructing DoCloudLoadFromServer
 * stores the callback and sends the request at once, so no further call is needed. The reply
 * arrives later in CallToDelegate. A refused request is reported as Error_TimeOut, and error
 * packets map to timeout or load error. A reply whose d is null, empty or the text "null" gives
 * Error_StringNullOrEmpty rather than success.
 */
using Spring.Comms;
using BrasaVel.CloudSave;

namespace BrasaVel.ServerQuery
{
    public class GetCloudSaveFromServer : DataPacket
    {
        public string i;// id
    }

    public class GetCloudSaveFromServerResponse : DataPacket
    {
        public string d { get; set; }//data
        public GetCloudSaveFromServerResponse() { }
    }

    class DoCloudLoadFromServer
    {
        /// <summary>
        /// Set in the constructor before DoRequest runs, because both the refusal path and
        /// CallToDelegate invoke it.
        /// </summary>
        CloudSave.Selvanex.CloudSave_Selvanex.Del_LoadFromSelvanexCloudComplete delegateCallback;

        public DoCloudLoadFromServer(CloudSave.Selvanex.CloudSave_Selvanex.Del_LoadFromSelvanexCloudComplete inDelegate, GetCloudSaveFromServer inDataPacket)
        {
            delegateCallback = inDelegate;
            DoRequest(inDataPacket);
        }

        public void DoRequest(GetCloudSaveFromServer inDataPacket)
        {
            // A false return means the request was not sent and CallToDelegate will not be called
            // for it, so the failure is reported here instead. The data argument is null on every
            // failure path.
            bool result = SpringCommManager.Singleton.DoRequest<GetCloudSaveFromServerResponse>(inDataPacket, CallToDelegate);
            if (!result)
            {
                delegateCallback(CloudSaveState.Error_TimeOut, null);
            }
        }

        private void CallToDelegate(object inResponse)
        {
            GetCloudSaveFromServerResponse response = inResponse as GetCloudSaveFromServerResponse;
            
            if (response == null)
            {
                ErrorDataPacket edp = inResponse as ErrorDataPacket;
                if (edp != null)
                {
                    // "NO CLOUD SAVE" and unrecognised error heads both end as Loading_LoadError.
                    // Only the timeout head gives a different state.
                    if (edp.MsgHeadStacks[0] == "NO CLOUD SAVE")
                    {
                        delegateCallback(CloudSaveState.Loading_LoadError, null);
                    }
                    else if (edp.MsgHeadStacks[0] == Spring.Comms.Errors.CommsError.TIMEOUT)
                    {
                        delegateCallback(CloudSaveState.Error_TimeOut, null);
                    }
                    else
                    {
                        delegateCallback(CloudSaveState.Loading_LoadError, null);
                    }
                }
                else
                {
                    delegateCallback(CloudSaveState.Loading_LoadError, null);
                }
            }
            else
            {
                // The literal text "null" is treated like a missing string, so a reply carrying it
                // is never handed on as save data.
                if (response.d == null || response.d == "null" || response.d == "" || response.d.Length == 0)
                {
                    delegateCallback(CloudSaveState.Error_StringNullOrEmpty, null);
                }
                else
                {
                    delegateCallback(CloudSaveState.Loading_Success, response.d);
                }
            }
        }
    }

}
