/*
 * Sends a CreateParty packet through the shared SpringCommManager and turns whatever comes back
 * into one ServerRespondedToCreatePartyRequest for the caller's delegate. The constructor records
 * the requested party type, stores the delegate and fires the request at once, so creating the
 * object is the whole call. If the send is refused, DoRequest reports NoInternet straight away.
 * Otherwise the manager later calls DelegateCallback with the response object, which is mapped to
 * a success or an error kind.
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
	internal class DoCreateParty
	{
		// Данные в которых клиент получил от сервера
		private SocialSereverQueries.DEL_ServerRespondedToCreateParty delegateCallback;

		private PartyType type;	// to track the type of party, as the response does not have that information

		public DoCreateParty( CreateParty inDataRequest, SocialSereverQueries.DEL_ServerRespondedToCreateParty inDelegate )
		{
			// Both fields must be set before DoRequest runs, because its failure branch calls the
			// delegate with type right away.
			type = inDataRequest.t;
			delegateCallback = inDelegate;
			DoRequest( inDataRequest );
		}


		private void DoRequest( CreateParty inDataRequest )
		{	
			if ( ! SpringCommManager.Singleton.DoRequest<CreatePartyResponse>( inDataRequest , this.DelegateCallback , true ) ) {
				//что-то пошло не так
				delegateCallback( new ServerRespondedToCreatePartyRequest( ServerRequestErrorType.NoInternet , type , null , null ) );
			}
		}



		//Будет вызвана при получении ответа от сервера
		private void DelegateCallback( object response )
		{
			//Передаем ответ вызвавшей стороне
            CreatePartyResponse ResponseFromServer = response as CreatePartyResponse;

            // A null cast means the manager passed something other than a CreatePartyResponse.
            // Anything that is not an ErrorDataPacket either is treated the same as a
            // no-connection header.
            if(ResponseFromServer == null) {
                var error = response as ErrorDataPacket;
                if(error == null || error.MsgHeadStacks[0] ==  CommsError.NO_CONNECTION) {
                    delegateCallback( new ServerRespondedToCreatePartyRequest( ServerRequestErrorType.NoInternet , type , null , null ) );
                } else if ( error.MsgHeadStacks[0] == CommsError.TIMEOUT ) {
                    delegateCallback( new ServerRespondedToCreatePartyRequest( ServerRequestErrorType.ServerTimeOut , type , null , null ) );
                } else {
                    delegateCallback( new ServerRespondedToCreatePartyRequest( ServerRequestErrorType.Unassigned_None , type , null , null ) );
                }
            } else if ( ResponseFromServer.s ) {
                // Success needs a typed reply with s set, and then c and n are passed on. A reply
                // with s false gives Unassigned_None with nulls, the same as an unrecognised
                // error.
                delegateCallback( new ServerRespondedToCreatePartyRequest( ServerRequestErrorType.NoError_EverythingIsGreat , type , ResponseFromServer.c , ResponseFromServer.n ) );
			} else {
				delegateCallback( new ServerRespondedToCreatePartyRequest( ServerRequestErrorType.Unassigned_None , type , null , null ) );
			}
		}


	}

}
