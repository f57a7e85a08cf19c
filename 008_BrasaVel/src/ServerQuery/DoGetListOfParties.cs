/*
 * Requests a browsing list of parties: GetListOfParties carries a single int n, and the reply
 * carries four lists. The handler DoGetListOfPartiesForBrowsing holds only the caller's delegate,
 * sends on construction, and forwards the four lists untouched on success. Unlike the other party
 * queries here, it tracks no party type, so its results carry only the error kind and the lists.
 */
using System.Collections.Generic;
using Spring.Comms.Errors;
using Spring.Comms;
using SpringCommManager = Spring.Comms.SpringCommManager;
using PartyType = Spring.Comms.PartyType;


using BrasaVel.ServerQuery;
using BrasaVel.Server;
using BrasaVel.ServerQuery.Party;


namespace BrasaVel.ServerQuery
{
	public class GetListOfParties : DataPacket
	{
		public int n;
	}

	public class GetListOfPartiesResponse : DataPacket
	{
		/// <summary>
		/// c, n, l and m are handed to the result in that order as received.
		/// </summary>
		public List<string> c;
		public List<string> n;
		public List<string> l;
		public List<int> m;
	}

	internal class DoGetListOfPartiesForBrowsing
	{
		// Данные в которых клиент получил от сервера
		private SocialSereverQueries.DEL_ServerRespondedToGetListOfClanForBrowsing delegateCallback;

		public DoGetListOfPartiesForBrowsing( GetListOfParties inDataRequest , SocialSereverQueries.DEL_ServerRespondedToGetListOfClanForBrowsing inDelegate )
		{
			delegateCallback = inDelegate;

			DoRequest( inDataRequest );
		}


		private void DoRequest( GetListOfParties inDataRequest )
		{	

			if ( ! SpringCommManager.Singleton.DoRequest<GetListOfPartiesResponse>( inDataRequest , this.DelegateCallback , true ) ) {
				//что-то пошло не так
				ServerRespondedToGetListOfPartyRequest response = new ServerRespondedToGetListOfPartyRequest( ServerRequestErrorType.NoInternet , null , null , null , null );
				delegateCallback( response );
			}
		}

		//Будет вызвана при получении ответа от сервера
		private void DelegateCallback( object response )
		{

			//Передаем ответ вызвавшей стороне
			GetListOfPartiesResponse responseFromServer = response as GetListOfPartiesResponse;
			ServerRespondedToGetListOfPartyRequest finalResponse;
			if( responseFromServer != null) {
				// Any typed reply counts as success because this response has no status flag.
				// Empty or null lists therefore still arrive as NoError_EverythingIsGreat.
				finalResponse = new ServerRespondedToGetListOfPartyRequest( ServerRequestErrorType.NoError_EverythingIsGreat , responseFromServer.c , responseFromServer.n , responseFromServer.l , responseFromServer.m );
				delegateCallback( finalResponse );
			} else {
				var error = response as ErrorDataPacket;
				// The first header entry is matched against a literal string here. Any other
				// header text falls through to the timeout check and then to Unassigned_None.
				if(error == null || error.MsgHeadStacks[0] ==  "NOT CONNECTED TO INTERNET") {
					finalResponse = new ServerRespondedToGetListOfPartyRequest( ServerRequestErrorType.NoInternet , null , null , null , null );
					delegateCallback( finalResponse );
				} else if ( error.MsgHeadStacks[0] == CommsError.TIMEOUT ) {
					finalResponse = new ServerRespondedToGetListOfPartyRequest( ServerRequestErrorType.ServerTimeOut , null , null , null , null );
					delegateCallback( finalResponse );
				} else {
					finalResponse = new ServerRespondedToGetListOfPartyRequest( ServerRequestErrorType.Unassigned_None , null , null , null , null );
					delegateCallback( finalResponse );
				}
			}
		}
	}
}
