/*
 * Sends one analytics event per pearl purchase. Once AnalyticsPurchaseType has been set, the next
 * PearlsUsedAnalytics call reports the remaining pearl counts under that type's name, then resets
 * the type to None.
 */
namespace DesertIslandFishing.Utils.Analytics_Folder
{
    class UsePearlAnalytics
    {
        /// <summary>
        /// None means no purchase is pending, so PearlsUsedAnalytics does nothing.
        /// </summary>
        static public PurchaseType AnalyticsPurchaseType = PurchaseType.None;
        public enum PurchaseType : int
        {
            BuySelfHelp,
            BuyGoldWithPearls,
            BuyInventorySlot,
            BuyShowCollection,
            BuyPremiumBait,
            BuyRetryFish,
            None
        }

        static public void PearlsUsedAnalytics(int PearlAmount, int FreePearl, int PaidPearl)
        {
            if (AnalyticsPurchaseType != PurchaseType.None)
            {
                System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
                dictionary.Add("Amount Of Pearl Left: ", PearlAmount.ToString());
                dictionary.Add("Amount Of Free Pearl Left: ", FreePearl.ToString());
                dictionary.Add("Amount Of Paid Pearl Left: ", PaidPearl.ToString());

                HockeyAppWrapper.HockeyManager.HockeyTrackEvent(AnalyticsPurchaseType.ToString(), dictionary);


                // Resetting stops a later pearl spend from being reported under the same type.
                AnalyticsPurchaseType = PurchaseType.None;
            }
        }
    }
}
