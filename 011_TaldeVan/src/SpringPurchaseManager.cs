using System.Collections.Generic;
using Android.App;
using TaldeVan.IAPData;
using TaldeVan.IAP_User;
using TaldeVan.Purchase;
using TaldeVan.Purchase.Android;

namespace TaldeVan
{
	/// <summary>
	/// Runs a purchase from the store's answer to the game: a paid purchase is kept (saved) as
	/// unvalidated, checked by the game server, and only a confirmed one becomes ready for the
	/// game to hand out; it is then consumed on the store. A purchase the server refuses is never
	/// handed out; one it could not check stays unvalidated and is checked again later
	/// (RetryAllUnconsumedPurchases). LastResult is what the game shows once IsAlreadyPurchasing
	/// turns false.
	/// </summary>
	public class SpringPurchaseManager
	{
		public delegate void Del_PurchaseResultFromPlatformHolderCallBack(PurchaseState state, IAPUser iapuser, string[] data);
		public delegate void Del_PurchaseResultCallBack(PurchaseEntry entry, PurchaseState state, IAPUser iapuser);
		public delegate void Del_RetryPurchaseResultCallBack(PurchaseState state, IAPUser iapuser, PurchaseEntry entry);
		public delegate void Del_RetrieveProductDetailsFromStoreCallback(Dictionary<string, IAPObject> products);

		public static string packageID = "";
		public static string applicationID = "";

		AndroidPurchaser purchaser;
		List<string> Identifiers = new List<string> ();
		bool WaitingToSave;

		public PurchaseState LastResult = PurchaseState.None;

		/// <summary>
		/// RESPONSE_CODE of the purchase screen's last answer.
		/// </summary>
		public int LastStoreResponseCode;
		const int ITEM_ALREADY_OWNED = 7;
		public bool IsAlreadyPurchasing;

		/// <summary>
		/// Purchases waiting for their server check; one is checked at a time.
		/// </summary>
		List<PurchaseEntry> retryqueue = new List<PurchaseEntry> ();
		bool IsValidating;
		IAPUser retryuser;

		public void Init(Activity mainActivity)
		{
			purchaser = new AndroidPurchaser ();
			purchaser.Init (mainActivity);
			if (Identifiers.Count > 0) 
			{
				purchaser.GetAllProductsFromStore (Identifiers, PurchaseType.Consumable);
			}
		}

		public void OnResume(Activity mainActivity)
		{
			if (purchaser != null) 
			{
				purchaser.OnResume (mainActivity);
			}
		}

		public bool GetWaitingForSave()
		{
			return WaitingToSave;
		}

		public void SetWaitingToSave(bool waitingToSave)
		{
			WaitingToSave = waitingToSave;
		}

		public void SetUpCosts(List<string> _Identifiers)
		{
			Identifiers = _Identifiers;
			AvailableIAPData.Initialize (_Identifiers);
			if (purchaser != null) 
			{
				purchaser.GetAllProductsFromStore (_Identifiers, PurchaseType.Consumable);
			}
		}

		public bool CanMakePurchase(PurchaseType type)
		{
			return purchaser != null && purchaser.IAPCanBuy (type);
		}

		public string GetCost(string Identifier)
		{
			return purchaser == null ? "..." : purchaser.GetCost (Identifier);
		}

		public bool AreTherePurchasesReadyToConsume(IAPUser iapuser)
		{
			return iapuser.GetPurchasesThatAreReadyToConsume_byGame ().Count > 0;
		}

		/// <summary>
		/// Opens the store's purchase screen; blocked while another purchase is running.
		/// </summary>
		public void StartPurchase(string Identifier, PurchaseType type, out bool BlockedAttemptAsPurchaseInProgress, IAPUser iapuser)
		{
			if (IsAlreadyPurchasing) 
			{
				BlockedAttemptAsPurchaseInProgress = true;
				return;
			}
			BlockedAttemptAsPurchaseInProgress = false;
			IsAlreadyPurchasing = true;
			LastResult = PurchaseState.None;
			LastStoreResponseCode = 0;
			purchaser.StartPurchase (Identifier, type, OnPurchaseResultFromStore, iapuser);
		}

		/// <summary>
		/// The purchase screen's answer (from the activity result).
		/// </summary>
		public void OnPurchaseSuccess(string purchaseData, bool success)
		{
			purchaser.OnPurchaseSuccess (purchaseData, success);
		}

		void OnPurchaseResultFromStore(PurchaseState state, IAPUser iapuser, string[] data)
		{
			purchaser._purchaseResultFromPlatformHolderCallback = null;
			if (state != PurchaseState.PurchaseSuccess || data == null) 
			{
				if (LastStoreResponseCode == ITEM_ALREADY_OWNED) 
				{
					// Paid before and not delivered: the store's copy goes through the server check.
					FinishPurchase (PurchaseState.AlreadyOwned);
					GetAlreadyPurchasedConsumable (iapuser);
					RetryAllUnconsumedPurchases (iapuser, int.MaxValue);
					return;
				}
				FinishPurchase (PurchaseState.Failed);
				return;
			}
			PurchaseEntry entry = new PurchaseEntry (data);
			if (!iapuser.AddUnvalidated (entry)) 
			{
				FinishPurchase (PurchaseState.AlreadyOwned);
				return;
			}
			WaitingToSave = true;
			IsValidating = true;
			purchaser._retryPurchaseResultCallback = null;
			purchaser.ValidatePurchaseFromSpringServer (entry, OnValidated, iapuser);
		}

		void OnValidated(PurchaseEntry entry, PurchaseState state, IAPUser iapuser)
		{
			purchaser._purchaseResultCallback = null;
			IsValidating = false;
			FinishPurchase (ApplyValidation (entry, state, iapuser));
		}

		/// <summary>
		/// Confirmed: ready for the game and consumed on the store. Refused (or not this game's
		/// product): dropped. Unchecked: kept for a later check.
		/// </summary>
		PurchaseState ApplyValidation(PurchaseEntry entry, PurchaseState state, IAPUser iapuser)
		{
			entry.AttemptsToVallidate++;
			WaitingToSave = true;
			if (state == PurchaseState.PurchaseSuccess) 
			{
				iapuser.Validated (entry);
				purchaser.ConsumePurchase (entry.PurchaseData [2]);
				return PurchaseState.Purchased;
			}
			if (state == PurchaseState.NoServerConnection_UnvallidatedSuccess) 
			{
				return PurchaseState.InternetFailed;
			}
			iapuser.Rejected (entry);
			return PurchaseState.Failed;
		}

		void FinishPurchase(PurchaseState result)
		{
			LastResult = result;
			IsAlreadyPurchasing = false;
		}

		/// <summary>
		/// Asks the store for its paid, unconsumed purchases; they are checked by
		/// RetryAllUnconsumedPurchases.
		/// </summary>
		public void GetAlreadyPurchasedConsumable(IAPUser iapuser)
		{
			if (purchaser != null && CanMakePurchase (PurchaseType.Consumable)) 
			{
				purchaser.GetAllPurchasedConsumables (iapuser);
			}
		}

		/// <summary>
		/// Queues every unvalidated purchase tried fewer than MaxRetryLimit times for a server check.
		/// </summary>
		public void RetryAllUnconsumedPurchases(IAPUser iapuser, int MaxRetryLimit)
		{
			TakeStorePurchases (iapuser);
			retryuser = iapuser;
			for (int i = 0; i < iapuser.Unvalidated.Count; ++i) 
			{
				if (iapuser.Unvalidated [i].AttemptsToVallidate < MaxRetryLimit && !retryqueue.Contains (iapuser.Unvalidated [i])) 
				{
					retryqueue.Add (iapuser.Unvalidated [i]);
				}
			}
		}

		void TakeStorePurchases(IAPUser iapuser)
		{
			List<PurchaseEntry> fromstore = IAPUser.TransientUnconsumedPurchases.TakeAll ();
			for (int i = 0; i < fromstore.Count; ++i) 
			{
				if (iapuser.Delivered.Contains (fromstore [i])) 
				{
					// Handed out already but not consumed on the store.
					purchaser.ConsumePurchase (fromstore [i].PurchaseData [2]);
				}
				else if (iapuser.AddUnvalidated (fromstore [i])) 
				{
					WaitingToSave = true;
				}
			}
		}

		void OnRetried(PurchaseState state, IAPUser iapuser, PurchaseEntry entry)
		{
			purchaser._retryPurchaseResultCallback = null;
			IsValidating = false;
			ApplyValidation (entry, state, iapuser);
		}

		public void PlatformConsumePurchase(PurchaseEntry PurchaseToConsume)
		{
			purchaser.ConsumePurchase (PurchaseToConsume.PurchaseData [2]);
		}

		/// <summary>
		/// Called once a frame: checks the next queued purchase when no check is running.
		/// </summary>
		public void UpadatePuachaseManager(float DeltaTime, IAPUser iapuser)
		{
			if (IsValidating || IsAlreadyPurchasing || retryqueue.Count == 0) 
			{
				return;
			}
			PurchaseEntry entry = retryqueue [0];
			retryqueue.RemoveAt (0);
			if (!retryuser.Unvalidated.Contains (entry)) 
			{
				return;
			}
			IsValidating = true;
			purchaser._purchaseResultCallback = null;
			purchaser.RetryPurchase (entry, OnRetried, retryuser);
		}

		/// <summary>
		/// Runs the recovery the game runs at start: the store's unconsumed purchases, then their
		/// server check.
		/// </summary>
		public void InitiateTestCases(IAPUser iapuser)
		{
			GetAlreadyPurchasedConsumable (iapuser);
			RetryAllUnconsumedPurchases (iapuser, 10);
		}
	}
}
