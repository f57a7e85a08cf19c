// Stands in for Google Play's in-app billing service (billing API v3, IInAppBillingService) and its purchase
// screen, as the game's billing wrapper calls them. The buyer cancels every purchase and owns nothing;
// only a test's own call (BuyerPays) makes a purchase paid. The purchase screen's answer comes back through
// the activity's OnActivityResult, with RESPONSE_CODE, INAPP_PURCHASE_DATA and INAPP_DATA_SIGNATURE.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json;

namespace Com.Android.Vending.Billing
{
    public class InAppBillingService
    {
        public const int BILLING_RESPONSE_RESULT_OK = 0;
        public const int BILLING_RESPONSE_RESULT_USER_CANCELED = 1;
        public const int BILLING_RESPONSE_RESULT_ERROR = 6;
        public const int BILLING_RESPONSE_RESULT_ITEM_ALREADY_OWNED = 7;
        public const int BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED = 8;

        public static readonly InAppBillingService Instance = new InAppBillingService();

        // sku -> purchase token for the next purchase of that sku, set by a test.
        static readonly Dictionary<string, string> paidNext = new Dictionary<string, string>();
        // purchase token -> purchase data (JSON) of owned, unconsumed purchases.
        static readonly Dictionary<string, string> owned = new Dictionary<string, string>();
        static int orderCount;

        // Test only: the buyer pays for the next purchase of this sku, which then carries this token.
        public static void BuyerPays(string sku, string purchaseToken)
        {
            lock (owned)
            {
                paidNext[sku] = purchaseToken;
            }
        }

        // Test only: back to the default (nothing paid, nothing owned).
        public static void Reset()
        {
            lock (owned)
            {
                paidNext.Clear();
                owned.Clear();
            }
        }

        public int IsBillingSupported(int apiVersion, string packageName, string type)
        {
            return BILLING_RESPONSE_RESULT_OK;
        }

        // RESPONSE_CODE, and DETAILS_LIST: one JSON object (productId, type, price, title, description) per
        // sku of ITEM_ID_LIST.
        public Bundle GetSkuDetails(int apiVersion, string packageName, string type, Bundle skusBundle)
        {
            List<string> details = new List<string>();
            IList<string> skus = skusBundle == null ? null : skusBundle.GetStringArrayList("ITEM_ID_LIST");
            if (skus != null)
            {
                foreach (string sku in skus)
                {
                    details.Add(JsonConvert.SerializeObject(new Dictionary<string, string>
                    {
                        { "productId", sku }, { "type", type }, { "price", "0.99" }, { "title", sku }, { "description", sku },
                    }));
                }
            }
            Bundle result = new Bundle();
            result.PutInt("RESPONSE_CODE", BILLING_RESPONSE_RESULT_OK);
            result.PutStringArrayList("DETAILS_LIST", details);
            return result;
        }

        // The owned, unconsumed purchases: INAPP_PURCHASE_ITEM_LIST (skus), INAPP_PURCHASE_DATA_LIST (JSON),
        // INAPP_DATA_SIGNATURE_LIST.
        public Bundle GetPurchases(int apiVersion, string packageName, string type, string continuationToken)
        {
            List<string> skus = new List<string>();
            List<string> data = new List<string>();
            List<string> signatures = new List<string>();
            lock (owned)
            {
                foreach (string json in owned.Values)
                {
                    skus.Add(new Org.Json.JSONObject(json).GetString("productId"));
                    data.Add(json);
                    signatures.Add("");
                }
            }
            Bundle result = new Bundle();
            result.PutInt("RESPONSE_CODE", BILLING_RESPONSE_RESULT_OK);
            result.PutStringArrayList("INAPP_PURCHASE_ITEM_LIST", skus);
            result.PutStringArrayList("INAPP_PURCHASE_DATA_LIST", data);
            result.PutStringArrayList("INAPP_DATA_SIGNATURE_LIST", signatures);
            return result;
        }

        public int ConsumePurchase(int apiVersion, string packageName, string purchaseToken)
        {
            lock (owned)
            {
                return purchaseToken != null && owned.Remove(purchaseToken) ? BILLING_RESPONSE_RESULT_OK : BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED;
            }
        }

        // Google's getBuyIntent and the purchase screen it opens: the buyer's answer goes to the activity as
        // the result of requestCode. Returns the getBuyIntent response code.
        public int LaunchPurchaseFlow(Activity activity, int requestCode, string packageName, string sku, string type)
        {
            if (activity == null)
            {
                return BILLING_RESPONSE_RESULT_ERROR;
            }
            Intent answer = new Intent();
            Result result = Result.Canceled;
            lock (owned)
            {
                string token;
                bool alreadyOwned = false;
                foreach (string json in owned.Values)
                {
                    alreadyOwned |= new Org.Json.JSONObject(json).GetString("productId") == sku;
                }
                if (alreadyOwned)
                {
                    answer.PutExtra("RESPONSE_CODE", BILLING_RESPONSE_RESULT_ITEM_ALREADY_OWNED);
                }
                else if (paidNext.TryGetValue(sku, out token))
                {
                    paidNext.Remove(sku);
                    orderCount++;
                    string json = JsonConvert.SerializeObject(new Dictionary<string, object>
                    {
                        { "orderId", "GPA.0000-0000-0000-" + orderCount.ToString("00000") },
                        { "packageName", packageName },
                        { "productId", sku },
                        { "purchaseTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() },
                        { "purchaseState", 0 },
                        { "purchaseToken", token },
                    });
                    owned[token] = json;
                    result = Result.Ok;
                    answer.PutExtra("RESPONSE_CODE", BILLING_RESPONSE_RESULT_OK);
                    answer.PutExtra("INAPP_PURCHASE_DATA", json);
                    answer.PutExtra("INAPP_DATA_SIGNATURE", "");
                }
                else
                {
                    answer.PutExtra("RESPONSE_CODE", BILLING_RESPONSE_RESULT_USER_CANCELED);
                }
            }
            activity.PostActivityResult(requestCode, result, answer);
            return BILLING_RESPONSE_RESULT_OK;
        }
    }
}
