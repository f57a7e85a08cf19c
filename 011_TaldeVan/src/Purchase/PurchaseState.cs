namespace TaldeVan.Purchase
{
    public enum PurchaseState
    {

        TimeOut,
        PurchaseSuccess,
        NoServerConnection_UnvallidatedSuccess,
        RejectedBySpringServer,
        PlayerCancellled,
        // What the game reads once a purchase attempt has finished (SpringPurchaseManager.LastResult).
        Purchased,
        AlreadyOwned,
        Failed,
        InternetFailed,
        InitError,
        Count,
        /// <summary>
        /// None comes after Count, so it falls outside the counted states.
        /// </summary>
        None
    }
}
