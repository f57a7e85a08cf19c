/*
 * Every store call goes to InAppBillingService.Instance with billing API version 3 and the package
 * id from SpringPurchaseManager. Apart from the support checks, answers leave through the public
 * delegates rather than return values. Product details become IAPObjects keyed by product id and
 * owned purchases become PurchaseEntry records. A failed or empty store answer still reaches the
 * delegate, with an empty collection. The buyer's answer to the purchase screen goes to the
 * activity, and only a launch that fails reaches the purchaser directly.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Android.Vending.Billing;
using Org.Json;
using TaldeVan.IAPData;
using TaldeVan.IAP_User;

namespace TaldeVan.Purchase.Android
{
	/// <summary>
	/// The game's connection to Google Play's billing service (API 3): product details, the
	/// purchase screen (its answer comes back to the activity as GoogleBillingIntentReturnCode),
	/// the store's unconsumed purchases and their consumption.
	/// </summary>
	public class AndroidIAPBillingService : Java.Lang.Object, IServiceConnection
	{
		public static int GoogleBillingIntentReturnCode = 1001;

		const int BillingApiVersion = 3;
		const string ItemTypeInApp = "inapp";
		const string ItemTypeSubscription = "subs";

		Activity mainActivity;
		AndroidPurchaser purchaser;
		InAppBillingService service;

		public AndroidIAPDelegates.OnRetrieveProductsFromStore OnRetrieveAllProductsFromStore;
		public AndroidIAPDelegates.OnRetrieveUnConsumedConsumables onRetrieveUnconsumedConsumables;
		public AndroidIAPDelegates.OnConsumableConsumed onConsumableConsumed;

		public List<string> allIdentifiers = new List<string> ();

		public AndroidIAPBillingService(Activity _mainActivity, AndroidPurchaser _purchaser)
		{
			mainActivity = _mainActivity;
			purchaser = _purchaser;
			service = InAppBillingService.Instance;
		}

		string PackageName
		{
			get { return SpringPurchaseManager.packageID; }
		}

		/// <summary>
		/// PurchaseType.Subscription maps to the subs item type; every other type is sent as a
		/// one-time in-app item.
		/// </summary>
		static string ItemType(PurchaseType type)
		{
			return type == PurchaseType.Subscription ? ItemTypeSubscription : ItemTypeInApp;
		}

		public bool IsBillingServiceActive()
		{
			// Only checks that both references are set; it does not ask the store whether billing
			// works.
			return service != null && mainActivity != null;
		}

		public bool IsConsumablePurchaseSupported()
		{
			return service.IsBillingSupported (BillingApiVersion, PackageName, ItemTypeInApp) == InAppBillingService.BILLING_RESPONSE_RESULT_OK;
		}

		public bool IsSubscriptionPurchaseSupported()
		{
			return service.IsBillingSupported (BillingApiVersion, PackageName, ItemTypeSubscription) == InAppBillingService.BILLING_RESPONSE_RESULT_OK;
		}

		/// <summary>
		/// Opens the purchase screen; the buyer's answer arrives through the activity result.
		/// A screen that cannot open answers at once as an error.
		/// </summary>
		public void AttemptPurchase(string sku, PurchaseType type)
		{
			int response = service.LaunchPurchaseFlow (mainActivity, GoogleBillingIntentReturnCode, PackageName, sku, ItemType (type));
			if (response != InAppBillingService.BILLING_RESPONSE_RESULT_OK) 
			{
				// Failure is reported through the success callback, with no purchase data and
				// false.
				purchaser.OnPurchaseSuccess (null, false);
			}
		}

		public void GetAllProductsFromStore(Bundle skus, PurchaseType type)
		{
			Bundle details = service.GetSkuDetails (BillingApiVersion, PackageName, ItemType (type), skus);
			Dictionary<string, IAPObject> products = new Dictionary<string, IAPObject> ();
			IList<string> list = details.GetStringArrayList ("DETAILS_LIST");
			// Products are added only if the response code is OK and a details list came back; if
			// either fails, the dictionary stays empty.
			if (details.GetInt ("RESPONSE_CODE") == InAppBillingService.BILLING_RESPONSE_RESULT_OK && list != null) 
			{
				for (int i = 0; i < list.Count; ++i) 
				{
					JSONObject product = new JSONObject (list [i]);
					// Products are keyed by productId, so a repeated id keeps the last details. A
					// detail without productId, price or title makes GetString throw, and the
					// delegate is then never called.
					products [product.GetString ("productId")] = new IAPObject (product.GetString ("productId"), product.GetString ("price"), product.GetString ("title"));
				}
			}
			if (OnRetrieveAllProductsFromStore != null) 
			{
				OnRetrieveAllProductsFromStore (products);
			}
		}

		/// <summary>
		/// The purchases the store holds as paid and not consumed (for instance when the game
		/// closed before they were delivered).
		/// </summary>
		public void GetAlreadyPurchasedConsumables(IAPUser iapuser)
		{
			List<PurchaseEntry> receipts = new List<PurchaseEntry> ();
			// The null continuation token asks for the first page of owned in-app items;
			// subscriptions are not included.
			Bundle owned = service.GetPurchases (BillingApiVersion, PackageName, ItemTypeInApp, null);
			IList<string> data = owned.GetStringArrayList ("INAPP_PURCHASE_DATA_LIST");
			if (owned.GetInt ("RESPONSE_CODE") == InAppBillingService.BILLING_RESPONSE_RESULT_OK && data != null) 
			{
				for (int i = 0; i < data.Count; ++i) 
				{
					JSONObject purchase = new JSONObject (data [i]);
					// The fields go in the order product id, order id, purchase token; the token
					// is what ConsumePurchase later takes.
					receipts.Add (new PurchaseEntry (new string[] { purchase.GetString ("productId"), purchase.GetString ("orderId"), purchase.GetString ("purchaseToken") }));
				}
			}
			if (onRetrieveUnconsumedConsumables != null) 
			{
				onRetrieveUnconsumedConsumables (receipts, iapuser);
			}
		}

		public void ConsumePurchase(string purchaseToken)
		{
			// The delegate carries no token and runs only on OK, so a failed consumption gives no
			// signal and the purchase stays unconsumed in the store.
			if (service.ConsumePurchase (BillingApiVersion, PackageName, purchaseToken) == InAppBillingService.BILLING_RESPONSE_RESULT_OK && onConsumableConsumed != null) 
			{
				onConsumableConsumed ();
			}
		}
	}
}
