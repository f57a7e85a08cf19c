/*
 * Looks up a party by id for a given party type. FindPartyById goes out through SpringCommManager,
 * and the FindPartyByIdResponse comes back to DelegateCallback. The handler keeps only the
 * requested type and the caller's delegate, both set in the constructor before the request fires.
 * Every result is a ServerRespondedToSearchPartyByIDRequest, and all failure results carry null
 * strings, -1 and false, so the caller tells them apart only by the error kind.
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
	public class FindPartyById : DataPacket
	{
		public PartyType t;
		public string p;
		public string u;
	}

	public class FindPartyByIdResponse : DataPacket
	{
		/// <summary>
		/// Found flag: only when it is true are c, n, i and e copied into the result.
		/// </summary>
		public bool f;
		public bool e;
		public string c;
		public string n;
		public int i;
	}

	internal class DoFindPartyById
	{
		// Данные в которых клиент получил от сервера
		private SocialSereverQueries.DEL_ServerRespondedToFindPartyById delegateCallback;

		private PartyType typeRequested;

		public DoFindPartyById( FindPartyById inDataRequest , SocialSereverQueries.DEL_ServerRespondedToFindPartyById inDelegate )
		{
			typeRequested = inDataRequest.t;
			delegateCallback = inDelegate;
			DoRequest( inDataRequest );
		}

		private void DoRequest( FindPartyById inDataRequest )
		{	

			if ( ! SpringCommManager.Singleton.DoRequest<FindPartyByIdResponse>( inDataRequest , this.DelegateCallback , true ) ) {
				//что-то пошло не так
				ServerRespondedToSearchPartyByIDRequest errResponse = new ServerRespondedToSearchPartyByIDRequest( ServerRequestErrorType.NoInternet , typeRequested , null , null , -1 , false);
				delegateCallback( errResponse );
			}
		}
		//Будет вызвана при получении ответа от сервера
		private void DelegateCallback( object response )
		{
			//Передаем ответ вызвавшей стороне
			FindPartyByIdResponse responseFromServer = response as FindPartyByIdResponse;
			if( responseFromServer != null) {
				// A reply with f false is not an error packet, yet it is reported as
				// Unassigned_None. That is the same kind an unrecognised error gets, so a miss and
				// an unknown failure look alike to the caller.
				if(responseFromServer.f) {
					ServerRespondedToSearchPartyByIDRequest req = new ServerRespondedToSearchPartyByIDRequest( ServerRequestErrorType.NoError_EverythingIsGreat , typeRequested , responseFromServer.c , responseFromServer.n , responseFromServer.i , responseFromServer.e);
					delegateCallback( req );
				} else {
					ServerRespondedToSearchPartyByIDRequest req = new ServerRespondedToSearchPartyByIDRequest( ServerRequestErrorType.Unassigned_None , typeRequested , null , null , -1 , false);
					delegateCallback( req );
				}
			} else {
				var error = response as ErrorDataPacket;
				// error == null covers any object that is neither reply type. It is checked first
				// so the header read that follows never runs on null.
				if(error == null || error.MsgHeadStacks[0] ==  CommsError.NO_CONNECTION) {
					ServerRespondedToSearchPartyByIDRequest errResponse = new ServerRespondedToSearchPartyByIDRequest( ServerRequestErrorType.NoInternet , typeRequested , null , null , -1 , false);
					delegateCallback( errResponse );
				} else if ( error.MsgHeadStacks[0] == CommsError.TIMEOUT ) {
					ServerRespondedToSearchPartyByIDRequest errResponse = new ServerRespondedToSearchPartyByIDRequest( ServerRequestErrorType.ServerTimeOut , typeRequested , null , null , -1 , false);
					delegateCallback( errResponse );
				} else {
					ServerRespondedToSearchPartyByIDRequest errResponse = new ServerRespondedToSearchPartyByIDRequest( ServerRequestErrorType.Unassigned_None , typeRequested , null , null , -1 , false);
					delegateCallback( errResponse );
				}
				
			}
		}
	}
}
