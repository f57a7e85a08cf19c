/*
 * Declares the request and response packets for adding or updating a party, plus a handler that
 * sends the request as soon as it is constructed. The handler reports its outcome to the caller's
 * delegate as a ServerRequestResponse whose error field alone is set. A success becomes
 * NoError_EverythingIsGreat. A null error, or a first MsgHeadStacks entry equal to "NOT CONNECTED
 * TO INTERNET", becomes NoInternet, and any other failure becomes Unassigned_None.
 */
using System.Collections.Generic;

using Spring.Comms;
using BrasaVel.Server;

using Newtonsoft.Json;

namespace BrasaVel.ServerQuery
{
	public class AddOrUpdateParty : DataPacket
    {
        public int t;
        public List<string> m;

        public AddOrUpdateParty()
        {
        }
    }

	public class AddOrUpdatePartyResponse : DataPacket
    {
        public AddOrUpdatePartyResponse()
        {

        }
    }

    internal class DoAddOrUpdatePartyRequest : ServerRequestHandler<AddOrUpdatePartyResponse>
    {
        SocialSereverQueries.DEL_ServerResponseToAddOrUpdateParty delegateCallback;
        public DoAddOrUpdatePartyRequest(SocialSereverQueries.DEL_ServerResponseToAddOrUpdateParty inDelegateCallback, AddOrUpdateParty inDataPacket)
        {
            // Stored before DoRequest so the callback is already in place whenever OnSuccess or
            // OnFailed runs.
            delegateCallback = inDelegateCallback;
            DoRequest(inDataPacket);
        }

        public override void OnSuccess()
        {
			delegateCallback(new ServerRequestResponse() { error = ServerRequestErrorType.NoError_EverythingIsGreat });
        }

        public override void OnFailed(ErrorDataPacket error)
        {
            // The null test comes first so the || short-circuits before MsgHeadStacks is read.
            if (error == null || error.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET")
            {
                delegateCallback(new ServerRequestResponse() { error = ServerRequestErrorType.NoInternet });
            }
            else
            {
				delegateCallback(new ServerRequestResponse() { error = ServerRequestErrorType.Unassigned_None });
            }
        }
    }
}
