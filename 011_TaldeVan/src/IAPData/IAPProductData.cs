/*
 * Holds a static catalogue of in-app products: a list of identifiers set by Initialize and a
 * dictionary of store details that OnReceiveIAPDetailsFromStore replaces in full. GetPrice reads
 * only that dictionary, so it returns the placeholder "..." until store details have arrived, and
 * also for any id the store did not return.
 */
using System.Collections.Generic;


namespace TaldeVan.IAPData
{
	internal class AvailableIAPData
	{

		//Stored 
		internal static List<string> IAPIdentifiers;
		internal static Dictionary<string, IAPData.IAPObject> IAPProducts;

		public AvailableIAPData()
		{
			
		}


		public static void Initialize(List<string> _IAPIdentifiers)
		{
			IAPIdentifiers = _IAPIdentifiers;
		}



		public static string GetPrice(string id)
		{
			if (IAPProducts != null) 
			{
				if (IAPProducts.ContainsKey (id)) 
				{
					return IAPProducts [id].Price;
				}
			}

			return "...";
		}


		public static void OnReceiveIAPDetailsFromStore(Dictionary<string, IAPData.IAPObject> products)
		{
			// The new empty dictionary is replaced straight away, so IAPProducts ends up holding
			// the caller's dictionary itself; passing null sends GetPrice back to "...".
			IAPProducts = new Dictionary<string, IAPData.IAPObject>();

			IAPProducts = products;
		}


	}

	public class IAPObject
	{
		protected string sku;
		protected string price;
		protected string title;

		protected string purchaseInfo;

		public IAPObject(string _sku, string _price, string _title)
		{
			sku = _sku;
			price = _price;
			title = _title;
		}

		public string SKU {
			get{ return sku; }
		}

		public string Title {
			get {
				return title;
			}
		}

		public string Price {
			get{ return price; }
		}

		public string PurchaseInfo {
			get{ return purchaseInfo; }
		}


	}
}
