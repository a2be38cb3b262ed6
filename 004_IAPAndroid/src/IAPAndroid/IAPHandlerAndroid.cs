/*
 * Implements the platform-neutral IAPHandlerBase on Android by delegating to an IAPBillingService
 * created for the given activity. The constructor routes the service's product, unconsumed-receipt
 * and consumption delegates into this class's overrides. Those overrides pass results to the base
 * class and from there to the callbacks on IAP.Instance. The service does not deliver purchase
 * results: HandlePurchaseSuccess, HandlePurchaseFailed and GetPurchaseStateAndConsumeIfNeeded take
 * the returned purchase data from outside. mainActivity must stay current, because purchase
 * screens are launched from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Provider;
using InAppPurchasing;
using InAppPurchasing.Purchasable;
using Android.Graphics;
using Com.Android.Vending.Billing;
using System.Runtime.Serialization.Json;
using Android.Util;
using Android.Database;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Android.Content.PM;

namespace IAPAndroid
{
    public class IAPHandlerAndroid : InAppPurchasing.IAPHandlerBase
    {
        //=============================================================================
        // VARS
        //=============================================================================
        Activity mainActivity;
        /// <summary>
        /// Created in the constructor and never replaced; the bind state lives inside it.
        /// </summary>
        IAPBillingService billingService;

        List<string> allConsumables;

        //=============================================================================
        // INIT
        //=============================================================================
        public IAPHandlerAndroid(Activity _mainActivity, List<string> allSkus)
        {
            mainActivity = _mainActivity;
            // Constructing the service only starts the asynchronous bind, so IAPCanBuy returns
            // false until the connection completes.
            billingService = new IAPBillingService(mainActivity);
            // The delegate fields start out null, so each += here installs this class's method as
            // the only listener.
            billingService.OnRetrieveAllProductsFromStore += OnRetrieveProductDetailsFromStore;
            billingService.onRetrieveUnconsumedConsumables += OnRetrieveUnconsumedConsumables;
            billingService.onConsumableConsumed += OnSuccessfulConsumptionOfIAP;
        }

        //=============================================================================
        // SET RETRIEVE UNCONSUMED CONSUMABLES PROCESS
        //=============================================================================
        public void SetRetriveUnConsumed(AndroidIAPDelegates.OnRetrieveUnConsumedConsumables inOnRetrieve)
        {
            // Plain assignment replaces OnRetrieveUnconsumedConsumables. Returned receipts are
            // then no longer consumed automatically, and this class no longer clears
            // IAP.Instance.IsGettingConsumables.
            billingService.onRetrieveUnconsumedConsumables = inOnRetrieve;
        }

        //=============================================================================
        // CAN USER MAKE IAP PAYMENT?
        //=============================================================================
        public override bool IAPCanBuy()
        {
            // True only while the billing binder is connected. It does not look at
            // purchasesSupported or subscriptionsSupported.
            return billingService.IsBillingServiceActive();
        }

        //=============================================================================
        // ATTEMPT PURCHASE
        //=============================================================================
        public override void AttemptPurchase(string iapIdentifier, PurchaseType purType)
        {
            GalvoVio.Logger.Log("ALEX::", "Attempting new purchase for: " + iapIdentifier);

            // Any PurchaseType other than CONSUMABLE takes the subscription path.
            switch (purType)
            {
                case PurchaseType.CONSUMABLE:
                    billingService.AttemptConsumablePurchase(mainActivity, iapIdentifier);
                    break;
                default:
                    billingService.AttemptSubscriptionPurchase(mainActivity, iapIdentifier);
                    break;
            }

        }

        //=============================================================================
        // GET ALL PRODUCTS FROM STORE
        //=============================================================================
        public override void GetAllProductsFromStore(List<string> iapIdentifiers, PurchaseType purType)
        {
            GalvoVio.Logger.Log("ALEX::", "Trying to get all products from store");

            // Clears the cached products before the asynchronous fetch. Until
            // OnRetrieveProductDetailsFromStore stores the result, GetIAPObject throws
            // KeyNotFoundException for every SKU.
            allProducts = new Dictionary<string, IAPObject>();

            List<string> test = new List<string>();

            foreach (string sku in iapIdentifiers)
            {
                test.Add(sku);
            }

            // The copied identifiers go under "ITEM_ID_LIST", the key the billing service reads
            // SKUs from.
            Bundle querySkus = new Bundle();
            querySkus.PutStringArrayList("ITEM_ID_LIST", test);

            billingService.GetAllProductsFromStore(querySkus, purType);
        }

        public override void GetAllPurchasedConsumables()
        {
            billingService.GetAlreadyPurchasedConsumables();
        }

        /// <summary>
        /// Parses the purchase JSON and consumes the purchase when purchaseState is non-zero. Any
        /// parse or missing-key exception is swallowed, so bad input does nothing.
        /// </summary>
        public void GetPurchaseStateAndConsumeIfNeeded(string purchaseDataString)
        {
            try
            {
                GalvoVio.Logger.Log("ALEX::", "PURCHASE CANCELLED SEE IF NEED TO CONSUME!!!!");

                Org.Json.JSONObject purchaseData = new Org.Json.JSONObject(purchaseDataString);

                int purchaseState = purchaseData.GetInt("purchaseState");
                GalvoVio.Logger.Log("ALEX::", purchaseData.GetString("purchaseState"));
                string purchaseToken = purchaseData.GetString("purchaseToken");

                if (purchaseState != 0)
                {
                    GalvoVio.Logger.Log("ALEX::", "CONSUMING CAUSE CANCELLED");
                    ConsumePurchase(purchaseToken);
                }
            }
            catch
            {
                
            }

        }

        /// <summary>
        /// Copies the order, product, package and token into a ReceiptData. It neither consumes the
        /// purchase nor raises any purchase callback.
        /// </summary>
        public ReceiptData HandlePurchaseSuccess(string purchaseData, string dataSignature, string gUserID)
        {
            Org.Json.JSONObject purchaseDataJSON = new Org.Json.JSONObject(purchaseData);

            string orderID = purchaseDataJSON.GetString("orderId") != null ? purchaseDataJSON.GetString("orderId") : "";
            string productID = purchaseDataJSON.GetString("productId");
            string packageName = purchaseDataJSON.GetString("packageName");
            string purchaseToken = purchaseDataJSON.GetString("purchaseToken");
            // purchaseState is read as text only for the log line below.
            string purchaseState = purchaseDataJSON.GetString("purchaseState");

            ReceiptData receipt = new ReceiptData(orderID, productID, packageName, purchaseToken);

            GalvoVio.Logger.Log("ALEX::", orderID);
            GalvoVio.Logger.Log("ALEX::", productID);
            GalvoVio.Logger.Log("ALEX::", packageName);
            GalvoVio.Logger.Log("ALEX::", purchaseToken);
            GalvoVio.Logger.Log("ALEX::", purchaseState);

            
            return receipt;
        }

        public void HandlePurchaseFailed()
        {
            // Reports FAILED with an empty SKU, token and receipt ID. The base flow passes this to
            // IAP.Instance.purchaseFinishedCallback.
            OnFinishPurchaseFlow(InAppPurchasing.ServerPurchaseResult.FAILED, "", "", "");
        }

        public override void ConsumePurchase(string purchaseToken)
        {
            GalvoVio.Logger.Log("ALEX::", "Trying to consume purchase");

            // The outcome arrives later through OnSuccessfulConsumptionOfIAP.
            billingService.ConsumePurchase(purchaseToken);
        }

        public void RetrievedConsumables(List<string> consumables)
        {
            GalvoVio.Logger.Log("ALEX::", "RetrievedConsumables: " + consumables[0]);
            allConsumables = consumables;
        }

        public override void OnRetrieveProductDetailsFromStore(Dictionary<string, IAPObject> objectsReturned)
        {
            GalvoVio.Logger.Log("ALEX::", "RetrievedProducts: " + objectsReturned.Count);
            // The base implementation caches the products in allProducts and notifies
            // IAP.Instance.
            base.OnRetrieveProductDetailsFromStore(objectsReturned);
        }

        public override void OnFinishPurchaseFlow(InAppPurchasing.ServerPurchaseResult wasPurchaseSuccessful, string inSKU, string inPurchaseToken, string inRecieptID)
        {
            base.OnFinishPurchaseFlow(wasPurchaseSuccessful, inSKU, inPurchaseToken, inRecieptID);
        }

        public override void OnPurchaseFlowCancelled()
        {
            base.OnPurchaseFlowCancelled();
        }

        public override void OnSuccessfulConsumptionOfIAP(bool wasConsumptionSuccessful)
        {
            base.OnSuccessfulConsumptionOfIAP(wasConsumptionSuccessful);
        }

        /// <summary>
        /// Consumes every returned receipt, then clears IAP.Instance.IsGettingConsumables so that
        /// IAP.GetAlreadyPurchasedConsumables can start another query. For example, three receipts
        /// give three ConsumePurchase calls, and each later reports through
        /// OnSuccessfulConsumptionOfIAP.
        /// </summary>
        public void OnRetrieveUnconsumedConsumables(List<ReceiptData> receipts)
        {
            if (receipts.Count > 0)
            {
                GalvoVio.Logger.Log("ALEX::", "Unconsumed purchases obtained!");

                foreach(ReceiptData rec in receipts)
                {
                    ConsumePurchase(rec.purchaseToken);
                }
            }

            IAP.Instance.IsGettingConsumables = false;
        }

        public void UnbindService(Activity _mainActivity)
        {
            if(billingService != null)
            {
                // The billing service was the IServiceConnection given to BindService, so it is
                // the object to unbind with.
                _mainActivity.UnbindService(billingService);
            }
        }

        public void OnResume(Activity _mainActivity)
        {
            // Purchase screens launch from mainActivity, so a recreated activity has to be passed
            // in here before the next AttemptPurchase.
            mainActivity = _mainActivity;
        }
    }
}
