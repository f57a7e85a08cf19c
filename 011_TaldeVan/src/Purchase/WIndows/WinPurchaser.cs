/*
 * Simulates store purchases with no store or server involved: purchase, retry and validation calls
 * each report PurchaseSuccess at once, synchronously, through the supplied callback.
 * GetFakeProductsFromStore must run before GetCost, because it builds the identifier-to-price list
 * that GetCost searches.
 */
using System;
using System.Collections.Generic;

namespace TaldeVan.Purchase.WIndows 
{
    class WinPurchaser 
    {

        /// <summary>
        /// Null until GetFakeProductsFromStore runs; each later call replaces it with a new list.
        /// </summary>
        List<Win_CostHolder> ID_AndCosts;

        public WinPurchaser () 
        {
        
        }


        public void StartPurchase(string Identifier,BrasaVel.UserData userdata, SpringPurchaseManager.Del_PurchaseResultFromPlatformHolderCallBack del_PurchaseResult, TaldeVan.IAP_User.IAPUser iapuser ) 
        {
            // Only slots 0 and 1 are filled; slot 2 stays null.
            string[] data = new string[3];            
            // The tick count makes receipts from separate calls normally differ.
            data[1]="TEMP_RECEIPT"+DateTime.Now.Ticks;
            data[0]=Identifier;
            
            del_PurchaseResult(   PurchaseState.PurchaseSuccess, userdata, iapuser, data );
        }


        public void GetFakeProductsFromStore(List<string> Identifiers)
        {
            ID_AndCosts = new List<Win_CostHolder>();

            for( int i = 0 ; i < Identifiers.Count ; i++ ) {

                // Prices go by position, not by identifier: for ["a","b","c","d","e"], d and e
                // both get "$9999.99".
                if( i==0 ) 
                    ID_AndCosts.Add( new Win_CostHolder(Identifiers[i],"$2.99" ));
                else if( i==1 ) 
                    ID_AndCosts.Add( new Win_CostHolder(Identifiers[i],"$9.99" ));
                else if( i==2 ) 
                    ID_AndCosts.Add( new Win_CostHolder(Identifiers[i],"$99.99" ));
                else 
                    ID_AndCosts.Add( new Win_CostHolder(Identifiers[i],"$9999.99" ));
            }

        }
        public string GetCost( string Identifier ) 
        {
            for( int i = 0 ; i < ID_AndCosts.Count ; i++ ) {
                // If an identifier appears twice, the first entry's price is returned.
                if( ID_AndCosts[i].Identifier ==Identifier )
                    return ID_AndCosts[i].Cost;
            }
            
            // An unknown identifier yields a single space, not null or empty.
            return " ";
        }

        public void RetryPurchase( TaldeVan.IAP_User.PurchaseEntry previouslyunvallidatedPurchase, SpringPurchaseManager.Del_RetryPurchaseResultCallBack callback, TaldeVan.IAP_User.IAPUser iapuser ) 
        {
            // The entry is passed back unchanged, with no retry logic.
            callback( PurchaseState.PurchaseSuccess, iapuser, previouslyunvallidatedPurchase);
        }

        public void TryToVallidatePurchaseFromSpringServer(  TaldeVan.IAP_User.PurchaseEntry purchaseentryFromPlatformHolderCallBack, SpringPurchaseManager.Del_PurchaseResultCallBack callback, BrasaVel.UserData userdata, TaldeVan.IAP_User.IAPUser iapuser ) 
        {
            callback(  purchaseentryFromPlatformHolderCallBack , PurchaseState.PurchaseSuccess , userdata , iapuser );
        }


    }



    class Win_CostHolder 
    {
        public string Identifier;
        public string Cost;
        public Win_CostHolder( string _Identifier, string _Cost ) 
        {
            Identifier = _Identifier;
            Cost = _Cost;
        }
    }
}
