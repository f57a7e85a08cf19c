/*
 * Sends a KickUserFromParty request with t, c, p and m, and gets back only a success flag s. The
 * handler keeps the whole request so each reply-based result can echo its t, c and m alongside the
 * outcome. The constructor stores the request and delegate before sending. DelegateCallback then
 * sorts the reply into success, no connection, timeout or an unrecognised error.
 */
using Spring.Comms.Errors;
using Spring.Comms;

using SpringCommManager = Spring.Comms.SpringCommManager;


using ServerRequestErrorType = BrasaVel.Server.ServerRequestErrorType;
using ServerRespondedToPartyRequest = BrasaVel.ServerQuery.Party.ServerRespondedToKickUserFromPartyRequest;

namespace BrasaVel.ServerQuery
{
    public class KickUserFromParty : DataPacket
    {
        public PartyType t;
        public string c;
        public string p;
        public string m;
    }

    public class KickUserFromPartyResponse : DataPacket
    {
        public bool s;
    }

	internal class DoKickUserFromParty
	{
		// Данные в которых клиент получил от сервера
		private SocialSereverQueries.DEL_ServerRespondedToKickUserFromParty delegateCallback;

		/// <summary>
		/// Kept whole because the reply carries only s, so t, c and m for the result are read from
		/// it when the reply arrives.
		/// </summary>
		private KickUserFromParty req;

		public DoKickUserFromParty( KickUserFromParty inRequest , SocialSereverQueries.DEL_ServerRespondedToKickUserFromParty inCallback )
		{
			req = inRequest;
			delegateCallback = inCallback;

			DoRequest( inRequest );
		}


		private void DoRequest( KickUserFromParty inRequest )
		{	
			if ( ! SpringCommManager.Singleton.DoRequest<KickUserFromPartyResponse>( inRequest , this.DelegateCallback , true ) ) {
				//что-то пошло не так
                var err = new ServerRespondedToPartyRequest( ServerRequestErrorType.NoInternet , (Spring.Comms.PartyType)(CommonDataType.USER_PARTY), false, null, null );
                delegateCallback( err );
			}
		}



		//Будет вызвана при получении ответа от сервера
		private void DelegateCallback( object response )
		{
			//Передаем ответ вызвавшей стороне
            KickUserFromPartyResponse responseFromServer = response as KickUserFromPartyResponse;
            if(responseFromServer != null) {
                // A typed reply is always NoError_EverythingIsGreat, and s says whether the kick
                // succeeded. A false value here is therefore a server refusal, not a transport
                // error.
                var res = new ServerRespondedToPartyRequest(ServerRequestErrorType.NoError_EverythingIsGreat, req.t,responseFromServer.s, req.c, req.m);
                delegateCallback(res);
            } else {
                var error = response as ErrorDataPacket;

                // Error results built from a reply still echo req.t, req.c and req.m, with success
                // false.
                if(error == null || error.MsgHeadStacks[0] ==  CommsError.NO_CONNECTION) {
                    var err = new ServerRespondedToPartyRequest( ServerRequestErrorType.NoInternet , req.t, false, req.c, req.m);
                    delegateCallback(err);
                } else if ( error.MsgHeadStacks[0] == CommsError.TIMEOUT ) {
                    var err = new ServerRespondedToPartyRequest( ServerRequestErrorType.ServerTimeOut , req.t, false, req.c, req.m);
                    delegateCallback(err);
                } else {
                    var err = new ServerRespondedToPartyRequest( ServerRequestErrorType.Unassigned_None , req.t, false, req.c, req.m);
                    delegateCallback(err);
                }
            }
		}


	}

}
