/*
 * Fetches one party of a given type: GetParty sends p and t, and GetPartyResponse returns a found
 * flag, two strings and two lists. DoGetPartyRequest records the requested type, stores the
 * delegate and sends in its constructor. CallToDelegate then converts the reply into a
 * ServerRespondedToGetPartyRequest. Errors, including a refused send, become results with f false
 * and null fields.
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
	public class GetParty : DataPacket
	{
		public string p;
		public PartyType t;
	}

	public class GetPartyResponse : DataPacket
	{
		public bool f;
		public string c;
		public string n;
        public System.Collections.Generic.List<string> mp;
        public System.Collections.Generic.List<int> mr;
    }

	internal class DoGetPartyRequest
	{
		// Данные в которых клиент получил от сервера
		private SocialSereverQueries.DEL_ServerRespondedToGetUserParty delegateCallback;

		private PartyType PartyTypeRequested;

		public DoGetPartyRequest( GetParty inDataPacket , SocialSereverQueries.DEL_ServerRespondedToGetUserParty inDelegateCallback )
		{
			// Stored before DoRequest, because its failure branch reports this type through the
			// delegate at once.
			PartyTypeRequested = inDataPacket.t;

			delegateCallback = inDelegateCallback;

			DoRequest( inDataPacket );
		}

		private void DoRequest( GetParty inDataPacket )
		{	

			if ( ! SpringCommManager.Singleton.DoRequest<GetPartyResponse>( inDataPacket , this.CallToDelegate , true ) ) {
				//что-то пошло не так
				var error = new ServerRespondedToGetPartyRequest ( ServerRequestErrorType.NoInternet , PartyTypeRequested , false , null , null , null , null );
				delegateCallback( error );
			}
		}

		//Будет вызвана при получении ответа от сервера
		private void CallToDelegate( object resp )
		{
			//Передаем ответ вызвавшей стороне
			GetPartyResponse responseFromServer = resp as GetPartyResponse;
			ServerRespondedToGetPartyRequest response = null;
			if( responseFromServer != null) {
				// A typed reply is always NoError_EverythingIsGreat. Whether a party was actually
				// found travels in f, which is copied along with c, n, mp and mr, so callers must
				// test that flag.
				response = new ServerRespondedToGetPartyRequest(ServerRequestErrorType.NoError_EverythingIsGreat , PartyTypeRequested , responseFromServer.f , responseFromServer.c , responseFromServer.n , responseFromServer.mp , responseFromServer.mr );
				delegateCallback( response );
			} else {
				var error = resp as ErrorDataPacket;
				// Branch order matters: the null test short-circuits before MsgHeadStacks is read,
				// then come no-connection and timeout, and anything else maps to Unassigned_None.
				if(error == null || error.MsgHeadStacks[0] ==  CommsError.NO_CONNECTION) {
					response = new ServerRespondedToGetPartyRequest(ServerRequestErrorType.NoInternet , PartyTypeRequested , false , null , null , null , null );
					delegateCallback( response );
				} else if ( error.MsgHeadStacks[0] == CommsError.TIMEOUT ) {
					response = new ServerRespondedToGetPartyRequest(ServerRequestErrorType.ServerTimeOut , PartyTypeRequested , false , null , null , null , null );
					delegateCallback( response );
				} else {
					response = new ServerRespondedToGetPartyRequest(ServerRequestErrorType.Unassigned_None , PartyTypeRequested , false , null , null , null , null );
					delegateCallback( response );
				}
			}

		}
	}
}
