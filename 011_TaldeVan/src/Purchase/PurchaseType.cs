/*
 * Classifies purchasable products as consumable, subscription or non-consumable.
 */
namespace TaldeVan.Purchase
{
	public enum PurchaseType
	{
		Consumable,
		Subscription,
		NonConsumable
	}
}
