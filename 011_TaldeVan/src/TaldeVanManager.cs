/*
 * Serves as the game's single entry point for in-app purchasing on Android, forwarding nearly
 * every call to one SpringPurchaseManager or to the IAPUser it is handed. It also holds the static
 * comms manager that DoAmazonIAPValidation sends through, so AssignSpringCommManger must run
 * before any Amazon validation. Init marks the manager ready, and SetUpIdentifiers loads the
 * product list along with the Amazon package and application IDs. OnActivityResult turns a Google
 * billing result into a success or failure call on the purchase manager. The polling methods
 * report whether a purchase is still pending and what its last result was.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TaldeVan.Purchase;
using Spring.Comms;
using TaldeVan.IAP_User;
using BrasaVel;

namespace TaldeVan
{
    public class TaldeVanManager
    {
        /// <summary>
        /// Created in the constructor and never replaced, so every forwarding method below relies
        /// on it being non-null.
        /// </summary>
        private SpringPurchaseManager purchasemanager = null;
        private bool isInitialized = false; 
		private bool HasSetUpIndentifiers = false; 


        static string TAG = "TaldeVanManager"; 
   

        
        /// <summary>
        /// Created on first access to Instance. The public constructor can still make separate
        /// instances, which share the static fields but each get their own purchasemanager.
        /// </summary>
        static TaldeVanManager _instance = null; 
        public static TaldeVanManager Instance
        {
            get {
                if (_instance == null)
				{
					_instance = new TaldeVanManager (); 
				}
				return _instance ; 
            }
        }

		/// <summary>
		/// Static, so one assignment serves every instance and DoAmazonIAPValidation. It stays null
		/// until AssignSpringCommManger is called.
		/// </summary>
		internal static Spring.Comms.SpringCommManager springCommManager; 
		public TaldeVanManager() 
		{
			HasSetUpIndentifiers = false; 
			purchasemanager = new SpringPurchaseManager(); 
            isInitialized = false;


		}
		public void AssignSpringCommManger(Spring.Comms.SpringCommManager manager)
		{
			springCommManager = manager; 
		}
		



        public void Init(Activity mainActivity)
        {

            purchasemanager.Init(mainActivity);



             isInitialized = true;
        }


        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{

			// Results for any other request code are ignored.
			if (requestCode == TaldeVan.Purchase.Android.AndroidIAPBillingService.GoogleBillingIntentReturnCode) {
				int responseCode = 0; 

				string purachase_data = null; 
				bool result = false; 
				// If reading the extras throws, result stays false and purachase_data keeps
				// whatever was read before the exception, which may be null.
				try {
					responseCode = data.GetIntExtra ("RESPONSE_CODE", 0);
					purchasemanager.LastStoreResponseCode = responseCode;
					purachase_data = data.GetStringExtra ("INAPP_PURCHASE_DATA"); 
					string dataSig = data.GetStringExtra ("INAPP_DATA_SIGNATURE");
					result = true; 
				}
				catch
				{
					result = false; 

				}

				if (result) {
					// Only a RESPONSE_CODE of 0 is reported as success, and a missing extra also
					// reads as 0. A code of 1, or any other code, is passed on as a failure.
					if (responseCode == 0) {
						purchasemanager.OnPurchaseSuccess (purachase_data, true);
					} else if (responseCode == 1) {
						purchasemanager.OnPurchaseSuccess (purachase_data, false);
					} else 
					{
						purchasemanager.OnPurchaseSuccess (purachase_data, false);
					}
				} else {
		
					purchasemanager.OnPurchaseSuccess (purachase_data, false);
				}
			}
		}
		public void OnResume(Activity mainActivity)
		{
			purchasemanager.OnResume (mainActivity); 
		}

        public bool GetWaitingToSave() { return purchasemanager.GetWaitingForSave(); }
        public void SetWaitingToSave(bool waitingToSave) { purchasemanager.SetWaitingToSave(waitingToSave); }

        public bool IsIAPManagerInitialized() { return isInitialized; }

		public void SetUpIdentifiers(System.Collections.Generic.List<string> Identifiers, string _packageID,string _appID)
		{
			HasSetUpIndentifiers = true; 
			purchasemanager.SetUpCosts (Identifiers); 
			// These are stored statically on SpringPurchaseManager, so the IDs from the latest
			// call apply everywhere.
			SpringPurchaseManager.packageID = _packageID; 
			SpringPurchaseManager.applicationID = _appID; 
		}
		public bool CanMakePurchase(PurchaseType type)
		{
			return purchasemanager.CanMakePurchase (type); 
		}

		public string GetCost(string Identifier)
		{
			// Returns the placeholder "..." until both Init and SetUpIdentifiers have run.
			if (!isInitialized)
				return "..."; 
			if (!HasSetUpIndentifiers)
				return "..."; 
			return purchasemanager.GetCost (Identifier); 
		}


		//Should call this when the client starts the game. 
		public void CheckForPurchasesToConsume(IAPUser iapuser)
		{
			purchasemanager.AreTherePurchasesReadyToConsume (iapuser);     
		}
		public void RetryAllUnconsumedPurchases(IAPUser iapuser,int MaxRetryLimit = 10)
		{
			purchasemanager.RetryAllUnconsumedPurchases (iapuser, MaxRetryLimit ); 
		}
		public System.Collections.Generic.List<PurchaseEntry> GetPurchasesThatAreReadyToConsume_ByGame(IAPUser iapuser)
		{
			return iapuser.GetPurchasesThatAreReadyToConsume_byGame (); 
		}

		public bool GiveStuffToPlayer_localConsume(PurchaseEntry PurchaseToConsume, IAPUser iapuser)
		{
			return iapuser.GiveStuffToPlayer_localConsume (PurchaseToConsume); 
		}
		//Call when platform wants to consume 
		public void PlatformConsumePurchase(PurchaseEntry PurchaseToConsume)
		{
			purchasemanager.PlatformConsumePurchase(PurchaseToConsume); 
	
		}
		private bool ConsumePurchaseOnPlatfromHolderResponse(PurchaseEntry PurchaseToConsume, IAPUser iapuser)
		{
			return iapuser.ConsumePurchaseOnPlatfromHolderResponse (PurchaseToConsume); 
		}
		public void GetAlreadyPurchasedConsumables(IAPUser iapuser)
		{
			purchasemanager.GetAlreadyPurchasedConsumable (iapuser); 
		}


		public void StartPurchase(string Identifier, PurchaseType type, out bool BlockedAttemptAsPurchaseInProgress, IAPUser iapuser)
		{
			// When purchases of this type aren't allowed, no purchase starts and the out flag
			// reports false.
			if (CanMakePurchase (type)) {
				purchasemanager.StartPurchase (Identifier, type, out BlockedAttemptAsPurchaseInProgress, iapuser); 
			} else {
				BlockedAttemptAsPurchaseInProgress = false; 
			}

		}
		/// <summary>
		/// Returns true while a purchase is in progress. Result holds the last outcome, which stays
		/// set until ClientHasFinishedWaiting resets it to None.
		/// </summary>
		public bool GetisStillWaiting(out PurchaseState Result)
		{
			Result = purchasemanager.LastResult; 
			return purchasemanager.IsAlreadyPurchasing; 
		}
		public bool GetisStillWaiting() {
			return purchasemanager.IsAlreadyPurchasing;	
		}

		public void ClientHasFinishedWaiting() {
			purchasemanager.LastResult = PurchaseState.None; 
		}

		public void Updatepurchasemanager(float DeltaTime, IAPUser iapuser)
		{
            purchasemanager.UpadatePuachaseManager(DeltaTime,iapuser); 
		}

        /// <summary>
        /// The save and load methods below only delegate to the IAPUser, so the purchase manager's
        /// own state is not saved.
        /// </summary>
        public void SaveTaldeVanManager(SEngine.Writer writer,IAPUser iapuser)
        {
            iapuser.SaveIAPUser(writer); 
            
        }

        public void LoadTaldeVanManager(SEngine.Reader reader, IAPUser iapuser)
        {
            iapuser.LoadIAPUser(reader); 

        }

        public void InitiateTestCases(UserData userdata, IAPUser iapuser)
        {
            purchasemanager.InitiateTestCases(iapuser);
        }

    }
}
