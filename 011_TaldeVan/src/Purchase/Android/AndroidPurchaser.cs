/*
 * Runs Google Play purchases on Android. AndroidPurchaser forwards purchase, product-list and
 * consumable requests to a billing service and receives the results through its handler methods. A
 * finished store purchase is parsed into sku, receipt and token and handed to the platform-holder
 * callback, or queued as unconsumed. ValidatePurchaseFromSpringServer or RetryPurchase then sends
 * it through AndroidPurchaseValidator to a server check in DoGoogleIAPValidation. The outcome
 * returns through the static _purchaseHandler to OnValidationSuccess, which reports a
 * PurchaseState together with lastPurchaseEntry, so only one validation should run at a time.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.OS;
using SEngine;
using static TaldeVan.SpringPurchaseManager;

using System.Collections.Generic;
using TaldeVan.IAPData;
using TaldeVan.IAP_User;
using Org.Json;


namespace TaldeVan.Purchase.Android
{

	public class AndroidPurchaser
	{
		#region Service stuff

		Activity mainActivity; //The activity that will hold this bindings

		AndroidIAPBillingService billingService;
		
		List<string> allConsumables;

		IAPUser iapUser;

		Dictionary<string, IAPObject> allProducts;

		PurchaseEntry lastPurchaseEntry;

		/// <summary>
		/// Stops GetAllPurchasedConsumables from starting overlapping queries. It is set when a
		/// query starts and reset only in the constructor and in OnRetrieveUnconsumedConsumables.
		/// </summary>
		bool isGettingConsumables;

		#region Processed delegates
		
		public Del_PurchaseResultCallBack _purchaseResultCallback;
		public Del_RetryPurchaseResultCallBack _retryPurchaseResultCallback;
		public Del_PurchaseResultFromPlatformHolderCallBack _purchaseResultFromPlatformHolderCallback;
		public Del_RetrieveProductDetailsFromStoreCallback _retrieveProductDetailsFromStoreCallback;

		#endregion

		public AndroidPurchaser()
		{
			allProducts = new Dictionary<string, IAPObject>();


			// Registers this instance as the static target for every validation result.
			// Constructing another AndroidPurchaser sends all later results to the newer instance.
			AndroidPurchaseValidator._purchaseHandler = this;

			isGettingConsumables = false;
		}

		/// <summary>
		/// Must run before any method that touches billingService, because the constructor leaves
		/// it null. It wires the service's completion events to this instance's handlers.
		/// </summary>
		public void Init(Activity _mainActivity)
		{
			mainActivity = _mainActivity;

			billingService = new AndroidIAPBillingService(mainActivity, this);

			//Set up the most often used delegates here:
			billingService.OnRetrieveAllProductsFromStore = OnRetrieveProductDetailsFromStore;
			billingService.onRetrieveUnconsumedConsumables = OnRetrieveUnconsumedConsumables;


			billingService.onConsumableConsumed = OnConsumableConsumed;
		}

	/// <summary>
	/// Consumable and NonConsumable share the consumable-support check. Any other type leaves
	/// support false, so the answer is false even when the billing service is active.
	/// </summary>
	public bool IAPCanBuy (PurchaseType type)
		{
			bool productPurchaseSupported = false;
			if (type == PurchaseType.Consumable || type == PurchaseType.NonConsumable) 
			{
				productPurchaseSupported = billingService.IsConsumablePurchaseSupported ();
			}
			else if (type == PurchaseType.Subscription) 
			{
				productPurchaseSupported = billingService.IsSubscriptionPurchaseSupported ();
			}

			return (billingService.IsBillingServiceActive () && productPurchaseSupported);
		}




		/// <summary>
		/// The outcome arrives later in OnPurchaseSuccess, which uses the callback and user stored
		/// here.
		/// </summary>
		public void StartPurchase(string iapIdentifier, PurchaseType purType, Del_PurchaseResultFromPlatformHolderCallBack purchaseResultFromPlatformHolderCallback, IAPUser iapuser)
		{	
			System.Console.WriteLine ("AndroidPurchaser:: Attempting new purchase for: " + iapIdentifier);
			_purchaseResultFromPlatformHolderCallback = purchaseResultFromPlatformHolderCallback;
			this.iapUser = iapuser;

			billingService.AttemptPurchase(iapIdentifier, purType);
		}



		/// <summary>
		/// Sets only the retry callback. OnValidationSuccess checks _purchaseResultCallback first,
		/// so a result goes to the retry callback only when the normal one is null, as it is after
		/// OnConsumableConsumed.
		/// </summary>
		public void RetryPurchase(PurchaseEntry previousUnvalidatedPurchase, Del_RetryPurchaseResultCallBack retryPurchaseCallback, IAPUser iapuser)
		{
			this.iapUser = iapuser;
			_retryPurchaseResultCallback = retryPurchaseCallback;

			lastPurchaseEntry = previousUnvalidatedPurchase;


			// Arguments go in CheckForValidation's order: token from slot 2, sku from slot 0,
			// receipt from slot 1.
			AndroidPurchaseValidator.CheckForValidation(previousUnvalidatedPurchase.PurchaseData[2], previousUnvalidatedPurchase.PurchaseData[0], previousUnvalidatedPurchase.PurchaseData[1]);
		}


	

		public void ValidatePurchaseFromSpringServer(PurchaseEntry purchaseEntryFromPlatformHolderCallback, Del_PurchaseResultCallBack callback, IAPUser iapuser)
		{
			this.iapUser = iapuser;
			lastPurchaseEntry = purchaseEntryFromPlatformHolderCallback;
			_purchaseResultCallback = callback;
			AndroidPurchaseValidator.CheckForValidation(purchaseEntryFromPlatformHolderCallback.PurchaseData[2], purchaseEntryFromPlatformHolderCallback.PurchaseData[0], purchaseEntryFromPlatformHolderCallback.PurchaseData[1]);
		}


		/// <summary>
		/// The store is queried only when the cache is empty or forceRefresh is set. The cache is
		/// emptied before the request, so GetCost returns "..." until
		/// OnRetrieveProductDetailsFromStore fills it. If billing is inactive, the cache stays
		/// empty and the next call tries again.
		/// </summary>
		public void GetAllProductsFromStore(List<string> iapIdentifiers, PurchaseType purType, bool forceRefresh = false)
		{
			System.Console.WriteLine ("AndroidPurchaser:: Trying to get all products from store");
			Bundle skus = new Bundle ();
			skus.PutStringArrayList ("ITEM_ID_LIST", iapIdentifiers);

			if ((allProducts == null || allProducts.Count == 0) || forceRefresh) 
			{
				billingService.allIdentifiers = iapIdentifiers;

				allProducts = new Dictionary<string, IAPObject> ();

				if (billingService.IsBillingServiceActive ()) 
				{
					billingService.GetAllProductsFromStore (skus, purType);
				}
			}

		}



		public void GetAllPurchasedConsumables (IAPUser iapuser)
		{
			// A second request made while one is still pending is dropped, not queued.
			if (isGettingConsumables) 
			{
				return;
			}

			isGettingConsumables = true;
			billingService.GetAlreadyPurchasedConsumables (iapuser);
		}
		#endregion

		#region Callbacks when things finish

		//Called by the AndroidIAPPurchase Listener
		public void OnPurchaseSuccess(string purchaseData, bool success)
		{
			if (success && !string.IsNullOrEmpty(purchaseData)) 
			{
				string receiptId = "";
				string sku = "";
				string purchaseToken = "";
				JSONObject jsonData = new JSONObject (purchaseData);
				try 
				{
					receiptId = jsonData.GetString ("orderId");
				} 
				catch 
				{
					receiptId = "";
				}

				sku = jsonData.GetString ("productId");
				purchaseToken = jsonData.GetString ("purchaseToken");

				int purchaseState = jsonData.GetInt ("purchaseState");

				// The slot order matches PurchaseEntry: sku, then receipt, then token.
				string[] data = new string[3];
				data [0] = sku;
				data [1] = receiptId;
				data [2] = purchaseToken;

				if (_purchaseResultFromPlatformHolderCallback != null) 
				{
					_purchaseResultFromPlatformHolderCallback (PurchaseState.PurchaseSuccess, iapUser, data);
				}
				else 
				{
					// With no caller waiting, the purchase is kept in
					// IAPUser.TransientUnconsumedPurchases for later handling.
					IAPUser.TransientUnconsumedPurchases.AddNewEntry (data);
				}




			}
			else 
			{
				// A failed or empty result is reported as PlayerCancellled with null data. If no
				// callback is set, the result is dropped.
				if (_purchaseResultFromPlatformHolderCallback != null) 
				{
					_purchaseResultFromPlatformHolderCallback (PurchaseState.PlayerCancellled, iapUser, null);
				}
			}

		}

		//This call is done with on consumes everytime ANY standard consumable is consumed
		public void ConsumePurchase(string purchaseToken)
		{
			
			billingService.ConsumePurchase (purchaseToken);
		}

		public void RetrievedConsumables(List<string> consumables)
		{
			allConsumables = consumables;
		}

		/// <summary>
		/// Queues every returned entry, then clears isGettingConsumables so that the next
		/// GetAllPurchasedConsumables call can run.
		/// </summary>
		public void OnRetrieveUnconsumedConsumables(List<PurchaseEntry> receipts, IAPUser iapuser)
		{
			if (receipts.Count > 0) 
			{
				for (int i = 0; i < receipts.Count; ++i) 
				{
					IAPUser.TransientUnconsumedPurchases.AddNewEntry (receipts [i]);
				}
			}

			isGettingConsumables = false;
		}

		public void OnRetrieveProductDetailsFromStore(Dictionary<string, IAPObject> dict)
		{
			allProducts = dict;
		}

		public void UnbindService(Activity _mainActivity)
		{
			if (billingService != null) 
			{
				_mainActivity.UnbindService (billingService);
			}
		}

		public void BindService(Activity _mainActivity)
		{
			
		}

		public void OnResume(Activity _mainActivity)
		{
		}


		#endregion
	

		/// <summary>
		/// The two flags choose the state. Offline with success gives
		/// NoServerConnection_UnvallidatedSuccess, and offline with failure gives PlayerCancellled.
		/// Online with success gives PurchaseSuccess, and online with failure gives
		/// RejectedBySpringServer. The normal callback takes priority over the retry callback, and
		/// only one of them is called. If neither is set, nothing is reported.
		/// </summary>
		public void OnValidationSuccess(bool success, bool noInternet)
		{
			if (noInternet) 
			{
				if (success) 
				{
					if (_purchaseResultCallback != null) 
					{
						_purchaseResultCallback (lastPurchaseEntry, PurchaseState.NoServerConnection_UnvallidatedSuccess, iapUser);
					} 
					else if (_retryPurchaseResultCallback != null) 
					{
						_retryPurchaseResultCallback (PurchaseState.NoServerConnection_UnvallidatedSuccess, iapUser, lastPurchaseEntry);
					}


				} 
				else 
				{
					//This is fail
					if (_purchaseResultCallback != null) 
					{
						_purchaseResultCallback (lastPurchaseEntry, PurchaseState.PlayerCancellled, iapUser);
					} 
					else if (_retryPurchaseResultCallback != null) 
					{
						_retryPurchaseResultCallback (PurchaseState.PlayerCancellled, iapUser, lastPurchaseEntry);
					}
				}
			} 
			else 
			{
				if (success) 
				{
					if (_purchaseResultCallback != null) 
					{
						_purchaseResultCallback (lastPurchaseEntry, PurchaseState.PurchaseSuccess, iapUser);
					} 
					else if (_retryPurchaseResultCallback != null) 
					{
						_retryPurchaseResultCallback (PurchaseState.PurchaseSuccess, iapUser, lastPurchaseEntry);
					}
				} 
				else 
				{
					if (_purchaseResultCallback != null) 
					{
						_purchaseResultCallback (lastPurchaseEntry, PurchaseState.RejectedBySpringServer, iapUser);
					} 
					else if (_retryPurchaseResultCallback != null) 
					{
						_retryPurchaseResultCallback (PurchaseState.RejectedBySpringServer, iapUser, lastPurchaseEntry);
					}
				}
			}
		}

		/// <summary>
		/// Follows the same placeholder rule as AvailableIAPData.GetPrice but reads this instance's
		/// own cache, which GetAllProductsFromStore fills.
		/// </summary>
		public string GetCost(string id)
		{
			if (allProducts.ContainsKey (id)) 
			{
				return allProducts [id].Price;
			}

			return "...";
		}

		/// <summary>
		/// Clearing both callbacks means a later validation result reaches only the callback set by
		/// the next Validate or Retry call.
		/// </summary>
		private void OnConsumableConsumed()
		{
			_purchaseResultCallback = null;
			_retryPurchaseResultCallback = null;
		}

	}

	internal static class AndroidPurchaseValidator
	{
		public static AndroidPurchaser _purchaseHandler;

		/// <summary>
		/// The sku, token and receipt arguments are not used here; results go only to
		/// _purchaseHandler, which is set when an AndroidPurchaser is constructed. An offline
		/// success reported without unvalidatedSuccess calls nothing, so no callback fires in that
		/// case.
		/// </summary>
		public static void OnValidatedPurchaseFinish(string inSKU, string inPurchaseToken, string inReceiptID, 
			bool success, bool inNoInternet = false, bool unvalidatedSuccess = false)
		{
			if (success) 
			{
				if (inNoInternet) 
				{
					if (unvalidatedSuccess) 
					{
						_purchaseHandler.OnValidationSuccess (true, true);
					}
				}
				else 
				{
					_purchaseHandler.OnValidationSuccess(true, false);
				}

			} 
			else 
			{
				if (inNoInternet) 
				{
					_purchaseHandler.OnValidationSuccess(false, true);
					//No internet error; ask player to try again
					//Dont count this as purchase error
				} 
				else 
				{
					_purchaseHandler.OnValidationSuccess(false, false);
				}
			}
		}

		internal static void CheckForValidation (string purchaseToken, string productId, string receiptId) 
		{

			// A new validator is created for each check, so each one has its own request and retry
			// counter.
			DoGoogleIAPValidation doGoogleIAPValidation = new DoGoogleIAPValidation (
				OnValidatedPurchaseFinish, 
				SpringPurchaseManager.packageID, 
				SpringPurchaseManager.applicationID);

			doGoogleIAPValidation.DoRequest (SpringPurchaseManager.packageID, purchaseToken, productId, receiptId);
		}
	}

	internal class DoGoogleIAPValidation
	{
		public delegate void PurchaseFinish(string inSKU, string inPurchaseToken, string inReceipt, bool success, bool inNoInternet = false, bool unvalidatedSuccess = false);
		private PurchaseFinish delegateCallback;

		private Spring.Comms.Response.IAP_GoogleCheck requestCall;

		public string GooglePlayPackageID;
		public string GooglePlayApplicationID;

		/// <summary>
		/// Counts the failed responses allowed. From 2, the first failure drops it to 1 and
		/// triggers one RetryRequest. The second failure drops it to 0 and ends with the local
		/// fallback.
		/// </summary>
		public int successiveRetry = 2;

		public DoGoogleIAPValidation(PurchaseFinish inDelegateCallback, string inPackageID, string inApplicationID)
		{
			delegateCallback = inDelegateCallback;

			GooglePlayPackageID = inPackageID;
			GooglePlayApplicationID = inApplicationID;
		}


		public void DoRequest(string inPackageName, string inPurchaseToken, string inSKU, string inReceiptID)
		{
			requestCall = new Spring.Comms.Response.IAP_GoogleCheck();
			// PToken first receives the package name and is then set to the purchase token; PName
			// is what carries the package name.
			requestCall.PToken = inPackageName;

			requestCall.PToken = inPurchaseToken;
			requestCall.PID = inSKU;
			requestCall.PName = inPackageName;
			requestCall.UID = inReceiptID;

			// A false return means the request could not be sent. The result is then decided by
			// LocalCheckInstead and reported as a no-connection outcome, with unvalidatedSuccess
			// set when the local check passes.
			if (!TaldeVanManager.springCommManager.DoGoogleIAPValidation(requestCall, CallToDelegate))
			{
				if (LocalCheckInstead()==true)
				{
					delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, true, true, true);
				}
				else
				{
					delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, false, true);
				}
			}
		}

		private void RetryRequest()
		{
			if (!TaldeVanManager.springCommManager.DoGoogleIAPValidation(requestCall, CallToDelegate))
			{
				System.Console.WriteLine("DoGoogleIAPValidation:: IAP Retry Failed: No connection");
				if (LocalCheckInstead()==true)
				{
					delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, true, true, true);
				}
				else
				{
					delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, false, true);
				}
			}
		}

		/// <summary>
		/// Passes only when the request's package name contains GooglePlayPackageID and the sku
		/// contains GooglePlayApplicationID. With an application ID of "gems", sku "gems_pack_10"
		/// passes and "coins_5" fails.
		/// </summary>
		private bool LocalCheckInstead()
		{
			if (!requestCall.PName.Contains(GooglePlayPackageID))
			{
				return false;
			}
			if (!requestCall.PID.Contains(GooglePlayApplicationID))
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Any response that is not an IAP_GoogleCheckResponse, including null, counts as a failed
		/// attempt. A typed response ends the check with its SUCCED flag as the success value and
		/// inNoInternet left false.
		/// </summary>
		private void CallToDelegate(object inResponse)
		{
			Spring.Comms.Response.IAP_GoogleCheckResponse respData = 
				inResponse as Spring.Comms.Response.IAP_GoogleCheckResponse;

			if (respData == null)
			{
				successiveRetry--;
				if (successiveRetry <= 0)
				{
					if (LocalCheckInstead()==true)
					{
						delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, true, true, true);
					}
					else
					{
						delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, false, true);
					}
				}
				else
				{
					RetryRequest();
				}
			}
			else
			{
				delegateCallback(requestCall.PID, requestCall.PToken, requestCall.UID, respData.SUCCED);
			}
		}
	}
}
