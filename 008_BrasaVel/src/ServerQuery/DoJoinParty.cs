/*
 * Joins a party: JoinParty sends t, c and p, and JoinPartyResponse returns a success flag plus c,
 * n and two member lists. DoJoinParty keeps the requested type and the delegate, sends from the
 * constructor, and DelegateCallback converts the reply into a ServerRespondedToJoinPartyRequest. A
 * server refusal (s false) and an unrecognised error packet produce the same result:
 * Unassigned_None, false and nulls.
 */
using Spring.Comms.Errors;
using Spring.Comms;

using SpringCommManager = Spring.Comms.SpringCommManager;
using PartyType = Spring.Comms.PartyType;

using BrasaVel.ServerQuery;
using BrasaVel.Server;
using BrasaVel.ServerQuery.Party;


namespace BrasaVel.ServerQuery
{
	public class JoinParty : DataPacket
	{
        public PartyType t;
        public string c;
        public string p;
    }

	public class JoinPartyResponse : DataPacket
	{
        //success of operation
        public bool s;
        //were to join
        public string c;
        //party name to be joined or created
        public string n;
        /// <summary>
        /// These lists are forwarded to the caller only when s is true.
        /// </summary>
        public System.Collections.Generic.List<string> mp;
        public System.Collections.Generic.List<int> mr;
    }

	internal class DoJoinParty
	{
		// Данные в которых клиент получил от сервера
		private SocialSereverQueries.DEL_ServerRespondedToJoinParty delegateCallback;

		private PartyType typeRequested;
		public DoJoinParty( JoinParty inRequest , SocialSereverQueries.DEL_ServerRespondedToJoinParty inDelegate )
		{
			typeRequested = inRequest.t;
			delegateCallback = inDelegate;
			DoRequest( inRequest );
		}

		private void DoRequest( JoinParty inRequest )
		{	
			if ( ! SpringCommManager.Singleton.DoRequest<JoinPartyResponse>( inRequest , this.DelegateCallback , true ) ) {
				// A refused send is reported synchronously, before the constructor returns, with
				// success false and every string and list null.
				var error = new ServerRespondedToJoinPartyRequest( ServerRequestErrorType.NoInternet , false , typeRequested , null , null , null , null );
				delegateCallback( error );
			}
		}



		//Будет вызвана при получении ответа от сервера
		private void DelegateCallback( object resp )
		{
			//Передаем ответ вызвавшей стороне
            JoinPartyResponse responseFromServer = resp as JoinPartyResponse;
            if(responseFromServer != null) {
                // Only here is the result marked successful. The server's c, n, mp and mr are
                // copied through, while every other branch passes nulls.
                if(responseFromServer.s) {
                    var response = new ServerRespondedToJoinPartyRequest( ServerRequestErrorType.NoError_EverythingIsGreat , true , typeRequested , responseFromServer.c , responseFromServer.n , responseFromServer.mp , responseFromServer.mr );
					delegateCallback( response );
                } else {
                    var response = new ServerRespondedToJoinPartyRequest( ServerRequestErrorType.Unassigned_None , false , typeRequested , null , null , null , null );
					delegateCallback( response );
                }
            } else {
                var error = resp as ErrorDataPacket;
                // A missing ErrorDataPacket and NO_CONNECTION both mean NoInternet, and TIMEOUT
                // means ServerTimeOut.
                if(error == null || error.MsgHeadStacks[0] ==  CommsError.NO_CONNECTION) {
					var response = new ServerRespondedToJoinPartyRequest( ServerRequestErrorType.NoInternet , false , typeRequested , null , null , null , null );
					delegateCallback( response );
                } else if ( error.MsgHeadStacks[0] == CommsError.TIMEOUT ) {
					var response = new ServerRespondedToJoinPartyRequest( ServerRequestErrorType.ServerTimeOut , false , typeRequested , null , null , null , null );
					delegateCallback( response );
                } else {
					var response = new ServerRespondedToJoinPartyRequest( ServerRequestErrorType.Unassigned_None , false , typeRequested , null , null , null , null );
					delegateCallback( response );
                }
            }
		}
	}
}
