/*
 * Enumerates the kinds of identifying data attached to a purchase.
 */
namespace TaldeVan.IAP_User
{
    public enum PurchaseDataType
    {
        PurchaseIdentifier,
        RecieptID,
        PurchaseToken,
        /// <summary>
        /// Count sits after the real members, so its value equals three.
        /// </summary>
        Count
    }
}
