/*
 * Keeps the result of a fish-index request until the per-frame update hands it to the player's
 * codstatus. The callback stores every value and clears the waiting flag, and the update then
 * passes them on.
 */
using System;
using DesertIslandFishing.CatchOfTheDay;
using BrasaVel;
using BrasaVel.Server;


namespace DesertIslandFishing.CatchOfTheDay.Srvr
{
	class DoGetFishIndex
	{

		public delegate void DEL_InServerResponseGetFishIndex(int FishIndex, DateTime datewillend,ServerRequestErrorType _error, string _CSX, string _EventUID);
		private int FihIndex;
		private string CS;
		private bool WaitingForServerResponse;
		private DateTime timeend;
		private string EventUID;
		private ServerRequestErrorType error;

		public DoGetFishIndex()
		{
			this.WaitingForServerResponse = true;
			// As shown, DoMosckServerCall calls the callback at once with -1, an empty DateTime
			// and NoInternet, so the flag is already false when the constructor returns.
			this.DoMosckServerCall(new DEL_InServerResponseGetFishIndex(this.InServerResponseGetFishIndex));
		}

		private void DoMosckServerCall(DEL_InServerResponseGetFishIndex outdelegate)
		{
			outdelegate(-1, new DateTime(), ServerRequestErrorType.NoInternet, "", "");
		}

		public void InServerResponseGetFishIndex(int FishIndex, DateTime datewillend, ServerRequestErrorType _error, string _CSX, string _EventUID)
		{
			EventUID = _EventUID;
			FihIndex = FishIndex;
			error = _error;
			WaitingForServerResponse = false;
			timeend = new DateTime(datewillend.Ticks);
			CS = _CSX; ; 
		}

		/// <summary>
		/// Returns true on each call once the response is stored, and false while still waiting.
		/// The flag is never set back, so every later call passes the values on again.
		/// </summary>
		public bool UpdateDoGetFishIndex(Player player)
		{

			if (!this.WaitingForServerResponse)
			{
				
				player.codstatus.svrResponse(this.FihIndex,this.timeend,this.error,this.CS,this.EventUID);

				return true;
			}


			return false;
		}

		
	}
}
