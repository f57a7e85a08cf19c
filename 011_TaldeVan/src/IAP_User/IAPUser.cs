using System.Collections.Generic;

namespace TaldeVan.IAP_User
{
	/// <summary>
	/// The player's purchases, kept in the save: paid but not yet confirmed by the server
	/// (Unvalidated), confirmed and waiting for the game to hand them out (ReadyToConsume), and
	/// handed out (Delivered), so that no purchase is ever handed out twice.
	/// </summary>
	public class IAPUser
	{
		/// <summary>
		/// Purchases the store reported (a finished purchase with no buyer waiting, or the
		/// store's unconsumed list), before the manager takes them over.
		/// </summary>
		public static class TransientUnconsumedPurchases
		{
			internal static List<PurchaseEntry> entries = new List<PurchaseEntry> ();

			public static void AddNewEntry(string[] data)
			{
				AddNewEntry (new PurchaseEntry (data));
			}

			public static void AddNewEntry(PurchaseEntry entry)
			{
				lock (entries) 
				{
					if (!entries.Contains (entry)) 
					{
						entries.Add (entry);
					}
				}
			}

			internal static List<PurchaseEntry> TakeAll()
			{
				lock (entries) 
				{
					List<PurchaseEntry> all = new List<PurchaseEntry> (entries);
					entries.Clear ();
					return all;
				}
			}
		}

		internal List<PurchaseEntry> Unvalidated = new List<PurchaseEntry> ();
		internal List<PurchaseEntry> ReadyToConsume = new List<PurchaseEntry> ();
		internal List<PurchaseEntry> Delivered = new List<PurchaseEntry> ();

		/// <summary>
		/// True when this purchase is already held in any list.
		/// </summary>
		internal bool IsKnown(PurchaseEntry entry)
		{
			return Unvalidated.Contains (entry) || ReadyToConsume.Contains (entry) || Delivered.Contains (entry);
		}

		/// <summary>
		/// Takes a paid purchase for validation; false when it is already known.
		/// </summary>
		internal bool AddUnvalidated(PurchaseEntry entry)
		{
			if (IsKnown (entry)) 
			{
				return false;
			}
			Unvalidated.Add (entry);
			return true;
		}

		/// <summary>
		/// The server confirmed the purchase: it waits for the game to hand it out.
		/// </summary>
		internal void Validated(PurchaseEntry entry)
		{
			Unvalidated.Remove (entry);
			if (!ReadyToConsume.Contains (entry) && !Delivered.Contains (entry)) 
			{
				ReadyToConsume.Add (entry);
			}
		}

		internal void Rejected(PurchaseEntry entry)
		{
			Unvalidated.Remove (entry);
		}

		public List<PurchaseEntry> GetPurchasesThatAreReadyToConsume_byGame()
		{
			return new List<PurchaseEntry> (ReadyToConsume);
		}

		/// <summary>
		/// True only the first time for a confirmed purchase: the game hands it out then, and
		/// saves.
		/// </summary>
		public bool GiveStuffToPlayer_localConsume(PurchaseEntry entry)
		{
			if (!ReadyToConsume.Remove (entry)) 
			{
				return false;
			}
			Delivered.Add (entry);
			return true;
		}

		/// <summary>
		/// The store has consumed the purchase; true when it was handed out here.
		/// </summary>
		public bool ConsumePurchaseOnPlatfromHolderResponse(PurchaseEntry entry)
		{
			return Delivered.Contains (entry);
		}

		public void SaveIAPUser(SEngine.Writer writer)
		{
			SaveList (writer, Unvalidated);
			SaveList (writer, ReadyToConsume);
			SaveList (writer, Delivered);
		}

		public void LoadIAPUser(SEngine.Reader reader)
		{
			Unvalidated = LoadList (reader);
			ReadyToConsume = LoadList (reader);
			Delivered = LoadList (reader);
		}

		static void SaveList(SEngine.Writer writer, List<PurchaseEntry> list)
		{
			writer.WriteInt ("i", list.Count);
			for (int i = 0; i < list.Count; ++i) 
			{
				list [i].SaveThisPurchaseEntry (writer);
			}
		}

		static List<PurchaseEntry> LoadList(SEngine.Reader reader)
		{
			int count = 0;
			reader.ReadInt ("i", ref count);
			List<PurchaseEntry> list = new List<PurchaseEntry> ();
			for (int i = 0; i < count; ++i) 
			{
				list.Add (new PurchaseEntry (reader));
			}
			return list;
		}
	}
}
