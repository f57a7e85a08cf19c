/*
 * Lists the actions a product-page button can carry, from trading and spending to navigation.
 */
namespace DesertIslandFishing.TackleBox.ProductPage
{
    /// <summary>
    /// What an AmazBuyButton does when pressed.
    /// </summary>
    public enum ButtonTypeForAmaz
    {
        /// <summary>
        /// No member has an explicit value, so each one's number is its position, with Buy at 0.
        /// </summary>
        Buy,
        Use,
        Sell,
        KeepItem,
        Skip,
        Smash,
        SpendGold_P,
        SpendGold_P_Retry,
        SpendPearls_P,
        BuyNewInventorySlot,
        WatchAdvert,
        OK,
        Locked,
        DisplayOnly,
        Show,
        VisitIsland,
        Messeges,
        More,
        Back,
        Customize,
        Done,
        Cancel,
        Reset,
        Remove
    }
}
