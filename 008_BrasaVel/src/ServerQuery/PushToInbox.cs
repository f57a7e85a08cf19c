/*
 * Sends one PixPackage to another user's inbox and reports the outcome to the caller's delegate as
 * a single ServerRequestErrorType with no payload. The handler keeps only that delegate and sends
 * from its constructor.
 */
using Spring.Comms;
using SpringCommManager = Spring.Comms.SpringCommManager;


using ServerRequestErrorType = BrasaVel.Server.ServerRequestErrorType;

using SocialSereverQueries = BrasaVel.ServerQuery.SocialSereverQueries;

namespace BrasaVel.ServerQuery
{
	public class PushToInbox : DataPacket
	{
		public PixPackage p;
		public string r;						//FB ID of a targeted user
	}

	public class PushToInboxResponse : DataPacket
	{
		public bool s;
	}

	internal class DoPushToInboxRequest
	{
		private SocialSereverQueries.DEL_ServerRespondedToSendMessageToOtehrUser delegateCallback;

		public DoPushToInboxRequest( PushToInbox inDataPacket , SocialSereverQueries.DEL_ServerRespondedToSendMessageToOtehrUser inDelegate )
		{
			delegateCallback = inDelegate;
			DoRequest( inDataPacket );
		}


		private void DoRequest( PushToInbox inDataPacket )
		{	
			// A refused send calls the delegate at once with NoInternet, before the constructor
			// returns.
			if ( ! SpringCommManager.Singleton.DoRequest<PushToInboxResponse>( inDataPacket , this.CallToDelegate , true ) ) {
				//что-то пошло не так
				delegateCallback( ServerRequestErrorType.NoInternet );
			}
		}

		//Будет вызвана при получении ответа от сервера
		private void CallToDelegate( object resp )
		{
			//Передаем ответ вызвавшей стороне
			PushToInboxResponse responseFromServer = resp as PushToInboxResponse;
			if( responseFromServer != null) {
				// Only a typed reply with s true counts as success, and s false is reported as
				// Unassigned_None.
				if( responseFromServer.s ) {
					delegateCallback( ServerRequestErrorType.NoError_EverythingIsGreat );
				} else {
					delegateCallback( ServerRequestErrorType.Unassigned_None );
				}
			} else {
				var error = resp as ErrorDataPacket;
				// This query has no timeout branch, so a timeout error packet also becomes
				// Unassigned_None.
				if(error == null || error.MsgHeadStacks[0] ==  "NOT CONNECTED TO INTERNET") {
					delegateCallback( ServerRequestErrorType.NoInternet );
				} else {
					delegateCallback( ServerRequestErrorType.Unassigned_None );
				}
			}
		}
	}//End internal class

}//Namespace
