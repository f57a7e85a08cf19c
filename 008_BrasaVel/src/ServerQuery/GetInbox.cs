/*
 * Fetches the inbox: GetInbox sends i plus a list r, and GetInboxResponse returns a list of
 * PixPackage items. DoGetInbox copies r into messages_to_remove before sending and hands it back
 * with every result. It is delivered alongside the packages (or null) and an error kind, so the
 * caller's delegate receives the list it asked to drop together with whatever arrived.
 */
using System.Collections.Generic;
using System.Linq;

using Spring.Comms.Errors;
using Spring.Comms;
using SpringCommManager = Spring.Comms.SpringCommManager;

using ServerRequestErrorType = BrasaVel.Server.ServerRequestErrorType;

using SocialSereverQueries = BrasaVel.ServerQuery.SocialSereverQueries;

namespace BrasaVel.ServerQuery
{
	public class GetInbox : DataPacket
	{
		public string i;
        public List<string> r;					//all messages which needs to be removed from pix box before of adding new messages
    }

	public class GetInboxResponse : DataPacket
	{
		public List<PixPackage> p;
    }

	internal class DoGetInbox
	{
		private SocialSereverQueries.DEL_ServerRespondedToPixBoxMessageQuery delegateCallback;

        /// <summary>
        /// Public and set in DoRequest before the send, so even the synchronous failure path can
        /// return it.
        /// </summary>
        public List<string> messages_to_remove;

        public DoGetInbox( GetInbox dataRequest, SocialSereverQueries.DEL_ServerRespondedToPixBoxMessageQuery inDelegate )
		{
			delegateCallback = inDelegate;
			DoRequest( dataRequest );
		}


		private void DoRequest( GetInbox dataRequest )
		{
            messages_to_remove = dataRequest.r;

			SocialTypes.GetSocialTypeFromID( dataRequest.i );

			if ( ! SpringCommManager.Singleton.DoRequest<GetInboxResponse>( dataRequest , this.CallToDelegate , true ) ) {
				//что-то пошло не так
				delegateCallback(null, ServerRequestErrorType.NoInternet , messages_to_remove);
			}
		}

		//Будет вызвана при получении ответа от сервера
		private void CallToDelegate( object inResponse )
		{
			//Передаем ответ вызвавшей стороне
			GetInboxResponse responseFromServer = inResponse as GetInboxResponse;
			if( responseFromServer != null) {
				// Any typed reply is a success, and p is passed on unchanged.
				delegateCallback( responseFromServer.p , ServerRequestErrorType.NoError_EverythingIsGreat , messages_to_remove );
			} else {
				ErrorDataPacket error = inResponse as ErrorDataPacket;
				// No-connection is matched on a literal header string. Other headers fall to the
				// timeout test, then to Unassigned_None.
				if ( error == null || error.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET" )	{
					delegateCallback( null , ServerRequestErrorType.NoInternet , messages_to_remove );
				} else if ( error.MsgHeadStacks[0] == CommsError.TIMEOUT ) {
					delegateCallback( null , ServerRequestErrorType.ServerTimeOut , messages_to_remove );
				} else {
					delegateCallback( null , ServerRequestErrorType.Unassigned_None , messages_to_remove );
				}
			}
		}






	}//End internal class

}//Namespace
