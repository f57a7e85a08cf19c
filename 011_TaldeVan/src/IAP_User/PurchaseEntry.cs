/*
 * Represents one in-app purchase record: the product sku, the receipt and the store token in a
 * three-slot array, tagged with the platform that was active when the entry was created. An entry
 * is built either from raw store data or by reading back what SaveThisPurchaseEntry wrote. The
 * save and load methods must keep the same field order: platform, element count, then each string.
 */
namespace TaldeVan.IAP_User
{
	public class PurchaseEntry
	{
		//Which platform was the purchase made on
		public SEngine.PlatformName platform;

		public int AttemptsToVallidate;


		//[0] Product sku
		//[1] Reciept
		//[2] Store Token (used for checking ownership of the object) GooglePlay only
		public string[] PurchaseData;


		public PurchaseEntry(string[] data)
		{
			platform = SEngine.Flags.GetActivePlatform ();

			PurchaseData = new string[3];
			PurchaseData [0] = data [0];
			PurchaseData [1] = data [1];

			// Callers must pass at least three elements. With exactly two this throws, and with
			// fewer, reading data[1] throws first.
			if (data.Length < 3) 
			{
				throw new System.Exception ("Purchase token not passed in! Google needs it");
			}
			PurchaseData [2] = data [2];
		}

		public PurchaseEntry(SEngine.Reader reader)
		{
			platform = SEngine.Flags.GetActivePlatform ();

			LoadThisPurchaseEntry (reader);
		}

		public override bool Equals (object obj)
		{
			PurchaseEntry other = obj as PurchaseEntry;
			if (other == null) 
			{
				return false;
			} 
			else 
			{
				return PurchaseData [0] == other.PurchaseData [0] && 
					PurchaseData [2] == other.PurchaseData [2] && 
					PurchaseData [1] == other.PurchaseData [1];
			}
		}

		public string GetIdentifier()
		{
			return PurchaseData [0];
		}

		//Check if this purchase is a duplicate of the current one with an incomplete validation
		public bool CheckDuplicate(string _Identifier, string _Reciept)
		{
			return (PurchaseData [0] == _Identifier && 
				PurchaseData [1] == _Reciept);
		}

		/// <summary>
		/// Unlike Equals, this overload ignores the store token but also requires matching
		/// platforms. The string overload compares only the sku and the receipt.
		/// </summary>
		public bool CheckDuplicate(PurchaseEntry entry)
		{
			return (PurchaseData [0] == entry.PurchaseData [0] && 
				PurchaseData [1] == entry.PurchaseData [1] && 
				platform == entry.platform
				);
		}

		public void SaveThisPurchaseEntry(SEngine.Writer writer)
		{
			writer.WriteInt("s", (int)platform);

			//Save how many things there are on the Purchase object:
			writer.WriteInt("s", 3);
			for (int i=0; i < PurchaseData.Length; ++i) 
			{
				writer.WriteString ("s", PurchaseData [i]);
			}
		}

		void LoadThisPurchaseEntry(SEngine.Reader reader)
		{
			int loadedPlatform = 0;
			reader.ReadInt ("s", ref loadedPlatform);
			platform = (SEngine.PlatformName)loadedPlatform;

			int dataLength = 0;
			reader.ReadInt ("s", ref dataLength);

			// The array length comes from the saved count, so an entry written with three strings
			// loads back with three slots and the same index meanings.
			PurchaseData = new string[dataLength];
			for (int i=0; i < dataLength; ++i) 
			{
				reader.ReadString ("s", ref PurchaseData [i]);
			}
		}

	}

}
