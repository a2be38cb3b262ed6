/*
 * Defines the shared enums and the contract every platform purchase handler follows. Subclasses
 * implement the four request methods and call the virtual On* methods when the store responds.
 * Those methods log, cache product details, and forward to whichever callback is set on
 * IAP.Instance at that moment. When that callback is null, nothing is forwarded.
 */
using System.Collections.Generic;
using InAppPurchasing.Purchasable;

namespace InAppPurchasing
{
    public enum PurchaseType
    {
        CONSUMABLE = 0,
        SUBSCRIPTION = 1
    }

    public enum ServerPurchaseResult
    {
        /// <summary>
        /// Only SUCCED counts as success. Every other value writes the same "did not complete" log.
        /// </summary>
        SUCCED = 0,
        FAILED = 1,
        NO_CONNECTION = 2,
        TIMEOUT = 3
    }

    public abstract class IAPHandlerBase
    {
        /// <summary>
        /// Replaced as a whole by OnRetrieveProductDetailsFromStore, and null until the first
        /// product response.
        /// </summary>
        public Dictionary<string, IAPObject> allProducts;
        

        public IAPObject GetIAPObject(string iapIdentifier)
        {
            // The indexer throws KeyNotFoundException for an unknown SKU, and
            // NullReferenceException before allProducts is set.
            return allProducts[iapIdentifier];
        }

        public abstract void AttemptPurchase(string iapIdentifier, PurchaseType purType);
        public abstract void ConsumePurchase(string purchaseToken);
        public abstract void GetAllProductsFromStore(List<string> iapIdentifiers, PurchaseType purType);
        public abstract void GetAllPurchasedConsumables();

        #region OVERRIDE_FUNCTIONS

        //=============================================================================
        // CAN USER BUY IAP'S
        //=============================================================================
        public virtual bool IAPCanBuy()
        {
            // Default when a platform handler doesn't override it: purchasing is reported as
            // unavailable.
            return false;
        }

        public virtual void OnRetrieveProductDetailsFromStore(Dictionary<string, IAPObject> objectsReturned)
        {
            allProducts = objectsReturned;
            GalvoVio.Logger.Log("ALEX::", "Callback time");

            // The callback is read at call time, so one assigned on IAP.Instance after the request
            // was made still receives the result.
            IAPDelegates.OnRetrieveProductsFromStore callback = IAP.Instance.retrievedProductsCallback;

            if (callback != null)
            {
                GalvoVio.Logger.Log("ALEX::", "There Is A Callback");

                callback(allProducts);
            }
        }

        //===========================================================================
        public virtual void OnFinishPurchaseFromConsumption(ServerPurchaseResult wasPurchaseSuccessful, string inSKU, string inPurchaseToken, string inRecieptID)
        {
            if (wasPurchaseSuccessful == ServerPurchaseResult.SUCCED)
            {
                GalvoVio.Logger.Log("ALEX::", "Purchase completed successfully");
            }
            else
            {
                GalvoVio.Logger.Log("ALEX::", "Purchase did not complete");
            }

            // Uses purchaseFinishedThroughConsumptionCallback instead of purchaseFinishedCallback.
            // The bool it returns is discarded here.
            IAPDelegates.OnPurchaseFinishedThroughConsumptionResult callback = IAP.Instance.purchaseFinishedThroughConsumptionCallback;
            
            if (callback != null)
            {
                callback(wasPurchaseSuccessful, inSKU, inPurchaseToken, inRecieptID);
            }
        }

        //===========================================================================
        public virtual void OnFinishPurchaseFlow(ServerPurchaseResult wasPurchaseSuccessful, string inSKU, string inPurchaseToken, string inRecieptID)
        {
            if (wasPurchaseSuccessful == ServerPurchaseResult.SUCCED)
            {
                GalvoVio.Logger.Log("ALEX::", "Purchase completed successfully");
            }
            else
            {
                GalvoVio.Logger.Log("ALEX::", "Purchase did not complete");
            }

            IAPDelegates.OnSuccessfulPurchase callback = IAP.Instance.purchaseFinishedCallback;

            if (callback != null)
            {
                callback(wasPurchaseSuccessful, inSKU, inPurchaseToken, inRecieptID);
            }
        }

        //===========================================================================
        public virtual void OnPurchaseFlowCancelled()
        {
            IAPDelegates.OnCancelledPurchase callback = IAP.Instance.cancelPurchaseCallback;

            if (callback != null)
            {
                callback();
            }
        }

        public virtual void OnSuccessfulConsumptionOfIAP(bool wasConsumptionSuccessful)
        {
            if (wasConsumptionSuccessful)
            {
                GalvoVio.Logger.Log("ALEX::", "Purchase consumed successfully");
            }
            else
            {
                GalvoVio.Logger.Log("ALEX::", "Purchase not consumed");
            }

            IAPDelegates.OnSuccessfulConsumption calblack = IAP.Instance.consumedPurchaseCallback;

            if (calblack != null)
            {
                calblack(wasConsumptionSuccessful);
            }
        }

        #endregion
    }
}
