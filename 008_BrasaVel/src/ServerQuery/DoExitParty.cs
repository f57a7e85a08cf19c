/*
 * Defines the ExitParty request and reply packets and a one-shot handler that sends the request
 * and reports the outcome to the caller's exit-party delegate. The constructor keeps the party
 * type from the request and then sends at once. Every outcome, including an immediate send
 * failure, becomes a ServerRespondedToExitPartyRequest that carries that type.
 */
using Spring.Comms.Errors;
using Spring.Comms;
using SpringCommManager = Spring.Comms.SpringCommManager;

using ServerRequestErrorType = BrasaVel.Server.ServerRequestErrorType;
using ServerRespondedToPartyRequest = BrasaVel.ServerQuery.Party.ServerRespondedToExitPartyRequest;

namespace BrasaVel.ServerQuery
{
	public class ExitParty : DataPacket
	{
        public PartyType t;
        public string c;
        public string p;
    }

	public class ExitPartyResponse : DataPacket
	{
        public bool s;
    }

	internal class DoExitParty
	{
		// Данные в которых клиент получил от сервера
		private SocialSereverQueries.DEL_ServerRespondedToExitParty delegateCallback;

        private PartyType partyToRemove;

		public DoExitParty( ServerQuery.ExitParty inDataRequest , SocialSereverQueries.DEL_ServerRespondedToExitParty inDelegate )
		{
            partyToRemove = inDataRequest.t;

			delegateCallback = inDelegate;

			DoRequest( inDataRequest );
		}


		private void DoRequest( ServerQuery.ExitParty inDataRequest )
		{	
			if ( ! SpringCommManager.Singleton.DoRequest<ExitPartyResponse>( inDataRequest , CallToDelegate , true ) ) {
                //что-то пошло не так
                var error = new ServerRespondedToPartyRequest( ServerRequestErrorType.NoInternet , partyToRemove , false );
				delegateCallback( error );
			}
		}



		//Будет вызвана при получении ответа от сервера
		private void CallToDelegate( object resp )
		{
			//Передаем ответ вызвавшей стороне
			ExitPartyResponse responseFromServer = resp as ExitPartyResponse;
			ServerRespondedToPartyRequest response = null;
			if( responseFromServer != null) {
				// A typed reply is always reported as NoError_EverythingIsGreat, even when the
				// server's s flag is false. That flag is passed through as the third argument, so
				// callers must check it to know whether the exit happened.
				response = new ServerRespondedToPartyRequest(ServerRequestErrorType.NoError_EverythingIsGreat , partyToRemove , responseFromServer.s);
			} else {
				var error = resp as ErrorDataPacket;
				if(error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION) {
					response = new ServerRespondedToPartyRequest(ServerRequestErrorType.NoInternet , partyToRemove , false);
				} else if ( error.MsgHeadStacks[0] == CommsError.TIMEOUT ) {
					response = new ServerRespondedToPartyRequest(ServerRequestErrorType.ServerTimeOut , partyToRemove , false);
				} else {
					response = new ServerRespondedToPartyRequest(ServerRequestErrorType.Unassigned_None , partyToRemove , false);
				}
			}

			// Single exit point: one result is delivered per reply, whichever branch built it.
			delegateCallback( response );

		}
	}	
}
