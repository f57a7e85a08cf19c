/*
 * Sends an UpdateUserRole request carrying t, c, p, m and a role r, and reports the outcome as a
 * ServerRespondedToUpdateUserRoleRequest. The handler keeps the full request and the callback, and
 * the constructor stores both before sending. On a typed reply, the request's t, c, m and r are
 * echoed back with the server's s flag. Every error path instead reports USER_PARTY cast to
 * PartyType, false, null strings and PartyUserRole.Recruit.
 */
using Spring.Comms.Errors;
using Spring.Comms;
using SpringCommManager = Spring.Comms.SpringCommManager;


using ServerRequestErrorType = BrasaVel.Server.ServerRequestErrorType;
using ServerRespondedToPartyRequest = BrasaVel.ServerQuery.Party.ServerRespondedToUpdateUserRoleRequest;

namespace BrasaVel.ServerQuery
{
    public class UpdateUserRole : DataPacket
    {
        public PartyType t;
        public string c;
        public string p;
        public string m;
        public PartyUserRole r;
    }

    public class UpdateUserRoleResponse : DataPacket
    {
        public bool s;
    }

	internal class DoUpdateUserRole
	{
        /// <summary>
        /// Needed because the reply holds only s, so DelegateCallback reads t, c, m and r from this
        /// request.
        /// </summary>
        private UpdateUserRole dataRequest;

		private SocialSereverQueries.DEL_ServerRespondedToUpdateUserRole callback;

        public DoUpdateUserRole( UpdateUserRole inRequest , SocialSereverQueries.DEL_ServerRespondedToUpdateUserRole inCallback)
        {
            dataRequest = inRequest;
            callback = inCallback;
            DoRequest(inRequest);
        }

        private void DoRequest( UpdateUserRole inRequest)
        {
            if(! SpringCommManager.Singleton.DoRequest<UpdateUserRoleResponse>( inRequest, this.DelegateCallback, true)) {
                //что-то пошло не так
                var error = new ServerRespondedToPartyRequest( ServerRequestErrorType.NoInternet , (Spring.Comms.PartyType)(CommonDataType.USER_PARTY), false, null, null, PartyUserRole.Recruit);
                    callback(error);
            }
        }

		//Будет вызвана при получении ответа от сервера
		private void DelegateCallback( object resp )
		{
            UpdateUserRoleResponse response = resp as UpdateUserRoleResponse;
            if( response != null) {
                // NoError_EverythingIsGreat is set whenever a typed reply arrives. The role change
                // itself succeeded only if response.s is true.
                callback(new ServerRespondedToPartyRequest(ServerRequestErrorType.NoError_EverythingIsGreat , dataRequest.t, response.s, dataRequest.c, dataRequest.m , dataRequest.r));
            } else {
                var error = resp as ErrorDataPacket;
                // The null test runs first so MsgHeadStacks is read only on a real
                // ErrorDataPacket.
                if(error == null || error.MsgHeadStacks[0] ==  CommsError.NO_CONNECTION) {
                    callback(new ServerRespondedToPartyRequest(ServerRequestErrorType.NoInternet , (Spring.Comms.PartyType)(CommonDataType.USER_PARTY), false, null, null, PartyUserRole.Recruit));
                } else if ( error.MsgHeadStacks[0] == CommsError.TIMEOUT ) {
                    callback(new ServerRespondedToPartyRequest(ServerRequestErrorType.ServerTimeOut , (Spring.Comms.PartyType)(CommonDataType.USER_PARTY), false, null, null, PartyUserRole.Recruit));
                } else {
                    callback(new ServerRespondedToPartyRequest(ServerRequestErrorType.Unassigned_None , (Spring.Comms.PartyType)(CommonDataType.USER_PARTY), false, null, null, PartyUserRole.Recruit));
                }
            }
		}
	}
}
