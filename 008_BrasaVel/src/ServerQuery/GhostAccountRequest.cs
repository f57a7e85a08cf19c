/*
 * Sends a GhostAccount packet through the SpringCommManager singleton and turns every outcome into
 * a ServerRequestResponse, which is handed to the stored delegate. A refused send reports
 * NoInternet at once; otherwise CallToDelegate maps the reply when it arrives.
 */
using System;
using Spring.Comms;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery {
    [Serializable]
    public class GhostAccount : DataPacket {
        public string o;
        public string n;
        public string f;
    }

    [Serializable]
    public class GhostAccountResponse : DataPacket {
        public bool s;
    }

    class DoGhostAccountRequest {
        /// <summary>
        /// The delegate must be stored before DoRequest runs, because a refused send invokes it
        /// synchronously from inside this constructor.
        /// </summary>
        public DoGhostAccountRequest(GhostAccount inData, SocialSereverQueries.DEL_ServerResponseToGhostAccount Del_Response) {
            delegateCallback = Del_Response;
            DoRequest(inData);
        }
        void DoRequest (GhostAccount inData) {
            bool allowRequest = Spring.Comms.SpringCommManager.Singleton.DoRequest <GhostAccountResponse> (inData, CallToDelegate, true);
            if (!allowRequest) {
                BrasaVel.Server.ServerRequestResponse srresponse = new ServerRequestResponse ();
                srresponse.error = BrasaVel.Server.ServerRequestErrorType.NoInternet;
                delegateCallback (srresponse);
            }
        }
        void CallToDelegate (object inResponse) {
            GhostAccountResponse response = inResponse as GhostAccountResponse;
            BrasaVel.Server.ServerRequestResponse requestResponse = new ServerRequestResponse ();
            if (response == null) {
                ErrorDataPacket error = inResponse as ErrorDataPacket;
                // NoInternet covers two cases: a reply that is neither a GhostAccountResponse nor
                // an ErrorDataPacket, and an error whose first header is the not-connected text.
                // Any other error becomes Unassigned_None.
                if (error == null || error.MsgHeadStacks[0] == "NOT CONNECTED TO SERVER") {
                    requestResponse.error = ServerRequestErrorType.NoInternet;
                } else {
                    requestResponse.error = ServerRequestErrorType.Unassigned_None;
                }
            } else {
                // When s is true the result is NoError_EverythingIsGreat. When s is false it is
                // Unassigned_None, the same code a non-connection server error gets.
                if (response.s) {
                    requestResponse.error = ServerRequestErrorType.NoError_EverythingIsGreat;
                }
                else{
                    requestResponse.error = ServerRequestErrorType.Unassigned_None;   
                }
            }

            delegateCallback (requestResponse);
        }

        private BrasaVel.ServerQuery.SocialSereverQueries.DEL_ServerResponseToGhostAccount delegateCallback;
    }
}
