/*
 * Process-wide entry point for in-app purchasing. Callers install a platform handler with
 * InitaliseIAP, then issue product, purchase and consumption requests, which are forwarded to it.
 * Results travel the other way: handlers read the public callback fields on Instance at the moment
 * an event fires. IsGettingConsumables stops consumable queries from overlapping.
 */
using System;
using System.Collections.Generic;
using InAppPurchasing;
using InAppPurchasing.Purchasable;
using Spring.Comms;

namespace InAppPurchasing
{
    public class IAP
    {
        public static IAP Instance = new IAP();
        
        #region vars
        //Network
        public SpringCommManager SpringComms;

        /// <summary>
        /// Null until InitaliseIAP runs. IAPCanBuy and GetAlreadyPurchasedConsumables handle a null
        /// handler, while the other request methods dereference it directly.
        /// </summary>
        private IAPHandlerBase iapHandler;
        

        // request
        public IAPDelegates.OnRetrieveProductsFromStore retrievedProductsCallback;
        public IAPDelegates.OnSuccessfulPurchase purchaseFinishedCallback;
        public IAPDelegates.OnPurchaseFinishedThroughConsumptionResult purchaseFinishedThroughConsumptionCallback;
        public IAPDelegates.OnSuccessfulConsumption consumedPurchaseCallback;
        public IAPDelegates.OnCancelledPurchase cancelPurchaseCallback;
        /// <summary>
        /// Set to true here when a query starts and cleared by the Android handler once the
        /// receipts are processed. While it is true, further requests return immediately.
        /// </summary>
        public bool IsGettingConsumables = false;
        #endregion
        
        public bool IAPCanBuy()
        {
            if (iapHandler == null)
            {
                GalvoVio.Logger.Log("CHRIS::", "IAP Handler Is Null");
                return false;
            }

            return iapHandler.IAPCanBuy();
        }
        
        public void InitaliseIAP(IAPHandlerBase _handler)
        {
            if (_handler == null)
            {
                throw new ArgumentException("IAP::InitaliseIAP: handler cannot be null!");
            }

            // Replaces any handler installed earlier.
            iapHandler = _handler;
        }

        //===========================================================================
        // GET_ALREADY_PURCHASED_CONSUMABLES
        //===========================================================================
        public void GetAlreadyPurchasedConsumables()
        {
            if (iapHandler == null)
            {
                return;
            }

            if (IsGettingConsumables)
            {
                return;
            }

            IsGettingConsumables = true;
            iapHandler.GetAllPurchasedConsumables();
        }

        public void GetAllProductsFromStore(List<string> iapIdentifiers, InAppPurchasing.PurchaseType inType = PurchaseType.CONSUMABLE)
        {
            iapHandler.GetAllProductsFromStore(iapIdentifiers, inType);
        }

        public void ConsumeProduct(string purchaseToken)
        {
            iapHandler.ConsumePurchase(purchaseToken);
        }

        public void AttemptPurchase(string iapIdentifier, InAppPurchasing.PurchaseType inType = PurchaseType.CONSUMABLE)
        {
            iapHandler.AttemptPurchase(iapIdentifier, inType);
        }
    }
}
