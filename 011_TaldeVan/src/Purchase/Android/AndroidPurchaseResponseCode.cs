namespace TaldeVan.Purchase.Android
{
	/// <summary>
	/// Members are numbered implicitly from zero, so inserting or reordering them changes each
	/// name's integer value.
	/// </summary>
	public enum AndroidPurchaseResponseCode  {

		// Sent when the transaction succeeded.
		OK,
		// Sent when the user cancels the transaction.
		USER_CANCELED,

		/// <summary>
		/// Sent when the network connection is down.
		/// </summary>
		SERVICE_UNAVAILABLE,

		// Sent when the billing service is unavailable or the user is not subscribed in regions that are not supported.
		BILLING_UNAVAILABLE,

		// Sent when the user attempts to purchase an item that isnt available for buying.
		ITEM_UNAVAILABLE,

		// Sent when there is an error in the request.
		DEVELOPER_ERROR,

		// Sent when there is an error in the mobile app.
		ERROR,

		// Sent when the user purchases an item he already owns.
		ITEM_ALREADY_OWNED,

		// Sent when the user attempts to consume an item he doesn't own.
		ITEM_NOT_OWNED
	}
}
