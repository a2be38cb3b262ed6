/*
 * Callback signatures shared by IAP and the handlers: a product list keyed by SKU, a consumption
 * outcome, a purchase result carrying the SKU, token and receipt ID, and a cancellation with no
 * data.
 */
using System.Collections.Generic;
using InAppPurchasing;
using InAppPurchasing.Purchasable;

namespace InAppPurchasing
{
    public static class IAPDelegates
    {
        public delegate void OnRetrieveProductsFromStore(Dictionary<string, IAPObject> _allProducts);
        public delegate void OnSuccessfulConsumption(bool wasConsumptionSuccessful);
        public delegate void OnSuccessfulPurchase(ServerPurchaseResult inPurchaseResult, string inSKU, string inPurchaseToken, string inRecieptID);
        public delegate bool OnPurchaseFinishedThroughConsumptionResult(ServerPurchaseResult inPurchaseResult, string inSKU, string inPurchaseToken, string inRecieptID);
        public delegate void OnCancelledPurchase();
    }
}
