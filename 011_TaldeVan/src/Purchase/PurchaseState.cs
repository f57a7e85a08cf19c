namespace TaldeVan.Purchase
{
    public enum PurchaseState
    {

        TimeOut,
        PurchaseSuccess,
        NoServerConnection_UnvallidatedSuccess,
        RejectedBySpringServer,
        PlayerCancellled,
        Count,
        /// <summary>
        /// None comes after Count, so it falls outside the counted states.
        /// </summary>
        None
    }
}
