/*
 * Declares callback signatures for Android store events: a consumable being consumed, products
 * fetched from the store, and unconsumed consumables reported together with an IAPUser.
 */
using System.Collections.Generic;
using TaldeVan.IAPData;
using TaldeVan.IAP_User;

namespace TaldeVan.Purchase.Android
{
	public static class AndroidIAPDelegates
	{
		public delegate void OnConsumableConsumed();

		public delegate void OnRetrieveProductsFromStore(Dictionary<string, IAPObject> dict);

		

		public delegate void OnRetrieveUnConsumedConsumables(List<PurchaseEntry> receipts, IAPUser iapuser);
	}
}
