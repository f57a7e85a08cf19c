/*
 * Validates an Amazon in-app purchase receipt through the shared comms manager and reports the
 * outcome to a callback supplied by the caller. DoRequest builds the request and sends it. The
 * comms manager later passes the reply to CallToDelegate, and a missing or wrong-typed reply
 * triggers RetryRequest until the retry count runs out. When the server cannot be reached or the
 * retries are used up, DoLocalCheck compares the package and product strings with the IDs given to
 * the constructor. It then reports either a built success or a null response flagged as no
 * internet.
 */
using System;
using System.Linq;
using Spring.Comms;
using Spring.Comms.Response;
using Spring.Comms.Request;
using TaldeVan.Purchase.Amazon;



namespace TaldeVan.Purchase.Amazon
{
	internal class DoAmazonIAPValidation
	{

		/// <summary>
		/// resp is null only when validation failed, and NoInternet is true only on the paths where
		/// the local check failed.
		/// </summary>
		public delegate void PurchaseFinish(IAP_AmazonCheckResponse resp,string inAmazonUID,string inProductID,string inReceiptID, bool NoInternet = false);
		
		private PurchaseFinish delegateCallback;
		

		/// <summary>
		/// DoRequest builds this, and RetryRequest, CallToDelegate and DoLocalCheck all read it, so
		/// DoRequest must run before any of them.
		/// </summary>
		IAP_AmazonCheck requestData;

		public string AmazonPackageID; 
		public string AmazonApplicationID; 
		/// <summary>
		/// Counts failed replies. Starting at 2, the first bad reply drops it to 1 and resends. The
		/// second drops it to 0 and falls back to the local check.
		/// </summary>
		private int successiveRetry = 2; 
		
		public DoAmazonIAPValidation(PurchaseFinish inDelegate, string inPackageID, string inAppID)

		{
			delegateCallback = inDelegate;
			AmazonPackageID = inPackageID; 
			AmazonApplicationID = inAppID; 
		}
		
		public void DoRequest(string inPackageName,string inAmazonUserID,string inProductID,string inReceiptID)
		{
			requestData = new IAP_AmazonCheck (); 
			requestData.PKG = inPackageName; 
			requestData.PID = inProductID; 
			requestData.UID = inAmazonUserID; 
			requestData.RID = inReceiptID; 

			// A false return means nothing was sent, so the callback fires before DoRequest
			// returns. On true, the result arrives later through CallToDelegate.
			if (!TaldeVanManager.springCommManager.DoAmazonIAPValidation( requestData, CallToDelegate))
            {
                Console.WriteLine("DoAmazonIAPValidation:: IAP Failed: No connection");

                if (DoLocalCheck())
                {
                    Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation success");

                    delegateCallback(new IAP_AmazonCheckResponse() { S = true }, requestData.UID, requestData.PID, requestData.RID, false); 

                }
                else
                {
                    Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation failed");
                    Console.WriteLine("Pkg: " + requestData.PKG + " Pid: " + requestData.PID);
                    delegateCallback(null, requestData.UID, requestData.PID, requestData.RID, true);
                }


            }
            else
            {
                Console.WriteLine("DoAmazonIAPValidation:: Do request"); 

            }
		}
		/// <summary>
		/// Uses substring tests, not equality: a PKG that merely contains AmazonPackageID passes
		/// the first check. Both checks must pass to return true.
		/// </summary>
		private bool DoLocalCheck()
		{
			if (!requestData.PKG.Contains(AmazonPackageID))
				return false; 
			if (!requestData.PID.Contains (AmazonApplicationID))
				return false; 
			return true; 
		}
		/// <summary>
		/// Resends the same requestData, with the same fallback to the local check as DoRequest
		/// when sending fails.
		/// </summary>
		private void RetryRequest()
		{

			if (!TaldeVanManager.springCommManager.DoAmazonIAPValidation( requestData, CallToDelegate))
			{
				Console.WriteLine("DoAmazonIAPValidation:: IAP Failed: No connection");

				if (DoLocalCheck())
				{
					Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation success");

					delegateCallback(new IAP_AmazonCheckResponse() { S = true }, requestData.UID, requestData.PID, requestData.RID, false); 

				}
				else
				{
					Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation failed");
					Console.WriteLine("Pkg: " + requestData.PKG + " Pid: " + requestData.PID);
					delegateCallback(null, requestData.UID, requestData.PID, requestData.RID, true);
				}


			}
			else
			{
				Console.WriteLine("DoAmazonIAPValidation:: Do request"); 

			}
		}
		private void CallToDelegate(System.Object inResponse)
		{

			
			
			// Any reply that isn't an IAP_AmazonCheckResponse, including null, counts as a failed
			// attempt and uses up one retry.
			IAP_AmazonCheckResponse IAPResponse = inResponse as IAP_AmazonCheckResponse;
			if (IAPResponse != null) {

				Console.WriteLine ("DoAmazonIAPValidation:: IAP validation success"); 
					
				delegateCallback(IAPResponse,requestData.UID,requestData.PID,requestData.RID);
					
			} else {
				
				
				successiveRetry --; 
				
				if (successiveRetry <= 0)
				{
					if (DoLocalCheck())
					{
						Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation success");

						delegateCallback(new IAP_AmazonCheckResponse() { S = true }, requestData.UID, requestData.PID, requestData.RID, false); 

					}
					else
					{
						Console.WriteLine("DoAmazonIAPValidation:: IAP retry local validation failed");
						Console.WriteLine("Pkg: " + requestData.PKG + " Pid: " + requestData.PID);
						delegateCallback(null, requestData.UID, requestData.PID, requestData.RID, true);
					}
				}
				else
				{
					RetryRequest(); 
				}
			}
		}
		
	}
}
