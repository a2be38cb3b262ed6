/*
 * Binds to the Google Play billing service and carries out its requests: product lookups, purchase
 * intents, owned-purchase queries and consumption. Each remote call runs inside a Task. A
 * ContinueWith continuation then reads the captured result Bundle and reports back through the
 * public delegate fields, which the owning handler assigns. The binding is asynchronous: the
 * constructor only requests it, and iBillingService stays null until OnServiceConnected runs, so
 * IsBillingServiceActive tells whether requests can reach the service. Receipts found by purchase
 * queries build up in allPurchasedConsumables until they are passed to
 * onRetrieveUnconsumedConsumables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Android.Vending.Billing;
using Android.Provider;
using System.Collections;
using Android.Database;
using InAppPurchasing.Purchasable;
using Android.Graphics;
using Java.IO;
using System.Threading.Tasks;
using Android.Util;
using Org.Json;
using InAppPurchasing;

namespace IAPAndroid
{
    public class IAPBillingService : Service, IServiceConnection
    {
        /// <summary>
        /// Request code passed to StartIntentSenderForResult when the purchase screen is launched.
        /// The activity compares incoming results against it to find the purchase outcome.
        /// </summary>
        public readonly static int GoogleBillingIntentReturnCode = 666;

        /// <summary>
        /// Billing interface taken from the bound binder. It is null while disconnected, and every
        /// request method dereferences it.
        /// </summary>
        protected IInAppBillingService iBillingService;
        /// <summary>
        /// API version sent with every billing call. The response keys read below (RESPONSE_CODE,
        /// DETAILS_LIST, BUY_INTENT and the INAPP_* lists) belong to this version.
        /// </summary>
        private const int billingApiVersion = 3;

        /// <summary>
        /// Item type strings the billing API expects: "inapp" for one-off products and "subs" for
        /// subscriptions. Each request maps the caller's purchase type onto one of them.
        /// </summary>
        private const string consumableIAPStringConst = "inapp";
        private const string subscriptionIAPStringConst = "subs";

        /// <summary>
        /// The app's package name, copied from the activity's application context and sent with
        /// every billing call.
        /// </summary>
        private string packageName;
        /// <summary>
        /// Only IsBillingSupported sets this, and only ever to true. It stays false until that
        /// method runs after the service connects.
        /// </summary>
        public bool purchasesSupported;
        public bool subscriptionsSupported;

        public IAPDelegates.OnSuccessfulConsumption onConsumableConsumed;
        public IAPDelegates.OnRetrieveProductsFromStore OnRetrieveAllProductsFromStore;
        public AndroidIAPDelegates.OnRetrieveUnConsumedConsumables onRetrieveUnconsumedConsumables;
        /// <summary>
        /// Receipts whose purchaseState is 0, collected by ParsePurchasesBundle.
        /// GetAlreadyPurchasedConsumables replaces this with a fresh list before each query, so
        /// receipts from an earlier query are not delivered again.
        /// </summary>
        List<ReceiptData> allPurchasedConsumables;

        public bool IsBillingServiceActive()
        {
            return iBillingService != null;
        }

        /// <summary>
        /// Only requests the binding. Any exception from the bind attempt is swallowed, which
        /// leaves a usable instance whose IsBillingServiceActive returns false.
        /// </summary>
        public IAPBillingService(Activity _mainActivity)
        {
            packageName = _mainActivity.ApplicationContext.PackageName;

            try
            {
                ConnectService(_mainActivity);
            }
            catch
            {
                
            }

            allPurchasedConsumables = new List<ReceiptData>();
        }

        /// <summary>
        /// Binds only when the package manager reports at least one matching service. If none is
        /// found, nothing is bound and nothing is logged; the log below covers only a failed
        /// BindService call. Bind.AutoCreate starts the remote service if it isn't running.
        /// </summary>
        void ConnectService(Activity _mainActivity)
        {
            Intent serviceIntent = new Intent("com.android.vending.billing.InAppBillingService.BIND");
            serviceIntent.SetPackage("com.android.vending");

            var services = _mainActivity.PackageManager.QueryIntentServices(serviceIntent, Android.Content.PM.PackageInfoFlags.Services);

            if(services.Count > 0 && !_mainActivity.BindService(serviceIntent, this, Bind.AutoCreate))
            {
                GalvoVio.Logger.Log("ALEX::", "Unable to bind IAPBillingService to activity");
            }
        }

        
        /// <summary>
        /// allSkus must already hold the identifiers under "ITEM_ID_LIST". purType selects "inapp"
        /// for CONSUMABLE and "subs" for any other value.
        /// </summary>
        public void GetAllProductsFromStore(Bundle allSkus, PurchaseType purType)
        {
            Bundle skuDetails = null;
            Dictionary<string, InAppPurchasing.Purchasable.IAPObject> iapDict = new Dictionary<string, IAPObject>();
            
            Task getProductsFromStore = new Task(() =>
            {
                if (purType == PurchaseType.CONSUMABLE)
                {
                    skuDetails = iBillingService.GetSkuDetails(billingApiVersion, packageName, consumableIAPStringConst, allSkus);
                }
                else
                {
                    skuDetails = iBillingService.GetSkuDetails(billingApiVersion, packageName, subscriptionIAPStringConst, allSkus);
                }
            });

            //NEXT
            getProductsFromStore.ContinueWith((continuationAction) =>
            {
                // A RESPONSE_CODE of 0 means success. With any other code the loop is skipped and
                // the callback below receives an empty dictionary.
                if (skuDetails.GetInt("RESPONSE_CODE") == 0)
                {
                    // Each DETAILS_LIST entry is a JSON string. Its productId becomes both the
                    // dictionary key and the SKU, and its price stays as the store's text.
                    // Dictionary.Add throws if the same productId appears twice.
                    foreach(string data in skuDetails.GetStringArrayList("DETAILS_LIST"))
                    {
                        Org.Json.JSONObject dataDetails = new Org.Json.JSONObject(data);
                        iapDict.Add(dataDetails.GetString("productId"), new IAPObject(dataDetails.GetString("productId"),
                                                                                      dataDetails.GetString("price"),
                                                                                      dataDetails.GetString("title")));
                    }
                }

                // Runs whether or not any products came back, so the listener always gets a
                // dictionary, which may be empty.
                OnRetrieveAllProductsFromStore(iapDict);
            });

            getProductsFromStore.Start();
        }

        /// <summary>
        /// The empty string is the developer payload argument. On success the Play purchase screen
        /// opens, and its outcome arrives in the activity's result callback under
        /// GoogleBillingIntentReturnCode, not through a delegate in this class.
        /// </summary>
        void AttemptPurchase(Activity _mainActivity, string id, string type)
        {
            PendingIntent purchaseIntent = null;
            Bundle buyIntentBundle = null;

            Task attemptPurchaseTask = new Task(() =>
            {
                buyIntentBundle = iBillingService.GetBuyIntent(billingApiVersion, packageName, id, type, "");
            });

            //Next
            attemptPurchaseTask.ContinueWith(continuationAction =>
            {
                GalvoVio.Logger.Log("ALEX::", "Purchasing_Reponse");

                // With a non-zero response code, nothing is launched and no delegate is called.
                if (buyIntentBundle.GetInt("RESPONSE_CODE") == 0)
                {
                    GalvoVio.Logger.Log("ALEX::", "Open_Up_Purchase_Intent");
                    purchaseIntent = (PendingIntent)buyIntentBundle.GetParcelable("BUY_INTENT");
                    // The empty Intent and the zero mask, values and flags add no fill-in data or
                    // flags to the sender.
                    _mainActivity.StartIntentSenderForResult(purchaseIntent.IntentSender, GoogleBillingIntentReturnCode, new Intent(), 0, 0, 0);
                }
            });

            attemptPurchaseTask.Start();
        }

        public void AttemptConsumablePurchase(Activity _mainActivity, string identifier)
        {
            AttemptPurchase(_mainActivity, identifier, consumableIAPStringConst);
        }

        public void AttemptSubscriptionPurchase(Activity _mainActivity, string identifier)
        {
            AttemptPurchase(_mainActivity, identifier, subscriptionIAPStringConst);
        }

        //Checks to see if in app billings is eneabled.
        public void IsBillingSupported()
        {
            // Each check sets its flag only when the response is 0. A null iBillingService throws
            // into the catch, which logs and leaves both flags as they were.
            try
            {
                if (iBillingService.IsBillingSupported(billingApiVersion, packageName, consumableIAPStringConst) == 0)
                {
                    purchasesSupported = true;
                }

                if (iBillingService.IsBillingSupported(billingApiVersion, packageName, subscriptionIAPStringConst) == 0)
                {
                    subscriptionsSupported = true;
                }
            }
            catch
            {
                GalvoVio.Logger.Log("ALEX::", "An exception happened while trying to check if billing supported");
            }
        }

        /// <summary>
        /// Returns null, so no client can bind to this class as a service. Its role here is the
        /// IServiceConnection passed to BindService.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // Wraps the binder in the billing interface. From here on, IsBillingServiceActive
            // returns true.
            iBillingService = Com.Android.Vending.Billing.InAppBillingServiceStub.AsInterface(service);
            GalvoVio.Logger.Log("ALEX::", "Billing service connected");
        }

        public void OnServiceDisconnected(ComponentName name)
       {
            // Clearing the reference makes IsBillingServiceActive false, and any later request
            // dereferences null.
            iBillingService = null;
            GalvoVio.Logger.Log("ALEX::", "Billing service disconnected");
        }

        /// <summary>
        /// Walks INAPP_PURCHASE_DATA_LIST, whose entries are purchase JSON strings, and sorts each
        /// one by purchaseState. For example, two entries with states 0 and 1: the first becomes a
        /// ReceiptData, and the second is passed to ConsumePurchase and skipped.
        /// </summary>
        private void ParsePurchasesBundle(Bundle bundle)
        {
            IList<string> skuPurchaseTypes = bundle.GetStringArrayList("INAPP_PURCHASE_ITEM_LIST");
            IList<string> skuPurchaseInformation = bundle.GetStringArrayList("INAPP_PURCHASE_DATA_LIST");
            IList<string> skuPurchaseSignature = bundle.GetStringArrayList("INAPP_DATA_SIGNATURE_LIST");

            GalvoVio.Logger.Log("ALEX::", "GETTING CONSUMED PURCHASES");
                
            GalvoVio.Logger.Log("ROBIN:: ", "skuPurchaseInformation.Count: " + skuPurchaseInformation.Count);

            for (int i = 0; i < skuPurchaseInformation.Count; i++)
            {
                Org.Json.JSONObject purchaseDataJSON = new Org.Json.JSONObject((string)skuPurchaseInformation[i]);


                GalvoVio.Logger.Log("ROBIN::", "[" + i + "] " + purchaseDataJSON);


                string orderID = purchaseDataJSON.GetString("orderId");
                // This local packageName, read from the purchase JSON, shadows the field of the
                // same name inside the loop.
                string packageName = purchaseDataJSON.GetString("packageName");
                string purchaseToken = purchaseDataJSON.GetString("purchaseToken");
                string productID = purchaseDataJSON.GetString("productId");
                int purchaseState = purchaseDataJSON.GetInt("purchaseState");

                GalvoVio.Logger.Log("ALEX::", (string)skuPurchaseInformation[i]);


                // Entries with a non-zero purchaseState are consumed at once instead of returned,
                // so they never reach allPurchasedConsumables.
                if (purchaseState != 0)
                {
                    GalvoVio.Logger.Log("ALEX::", "GOING TO CONSUME PRODUCT CAUSE PURCHASE STATE NOT 0");
                
                    ConsumePurchase(purchaseToken);
                    continue;
                }

                allPurchasedConsumables.Add(new ReceiptData(orderID, productID, packageName, purchaseToken));
            }
        }

        /// <summary>
        /// Starts a fresh receipt list and queries owned "inapp" purchases. Once a response with
        /// code 0 has no continuation token, it passes the collected receipts to
        /// onRetrieveUnconsumedConsumables. A throwing call or a non-zero code is logged or
        /// ignored, and the delegate is not called.
        /// </summary>
        public void GetAlreadyPurchasedConsumables()
        {
            string continuationToken = null;
            Bundle consumablePurchasesMade = null;

            allPurchasedConsumables = new List<ReceiptData>();

            try
            {
                do
                {
                    Task getConsumablePurchasestTask = new Task(() =>
                    {
                        try
                        {
                            consumablePurchasesMade = iBillingService.GetPurchases(billingApiVersion, packageName, consumableIAPStringConst, continuationToken);
                        }
                        catch
                        {
                            GalvoVio.Logger.Log("ALEX::", "Failed To Get Purchased Consumables");
                        }
                    });

                    //NEXT
                    getConsumablePurchasestTask.ContinueWith((continuationAction) =>
                    {
                        try
                        {
                            if (consumablePurchasesMade.GetInt("RESPONSE_CODE") == 0)
                            {
                                ParsePurchasesBundle(consumablePurchasesMade);

                                try
                                {
                                    // The token marks a further page of results. A null value
                                    // means this response was the last one, which is when the
                                    // receipts are delivered below.
                                    continuationToken = consumablePurchasesMade.GetString("INAPP_CONTINUATION_TOKEN");
                                }
                                catch
                                {
                                    GalvoVio.Logger.Log("ALEX::", "Exception thrown when trying to read continuation token of consumable purchases");
                                }

                                if (continuationToken == null)
                                {
                                    onRetrieveUnconsumedConsumables(allPurchasedConsumables);
                                }
                            }
                        }
                        catch
                        {
                            GalvoVio.Logger.Log("ALEX::", "Failed To Get Purchased Consumables On Response");
                        }
                    });

                    getConsumablePurchasestTask.Start();
                }
                while (continuationToken != null);
            }
            catch
            {
                GalvoVio.Logger.Log("ALEX::", "Whole loop failed");
            }


        }

        public void GetAlreadyPurchasedSubscriptions()
        {
            string continuationToken = null;
            Bundle subscriptionPurchasesMade = null;

            do
            {
                Task getSubscriptionPurchasestTask = new Task(() =>
                {
                    try
                    {
                        subscriptionPurchasesMade = iBillingService.GetPurchases(billingApiVersion, packageName, subscriptionIAPStringConst, continuationToken);
                    }
                    catch
                    {
                        GalvoVio.Logger.Log("ALEX::", "Failed To Get Subscription Purchases");
                    }
                });

                //NEXT
                getSubscriptionPurchasestTask.ContinueWith((continuationAction) =>
                {
                    try
                    {
                        if (subscriptionPurchasesMade.GetInt("RESPONSE_CODE") == 0)
                        {
                            // Shares ParsePurchasesBundle with the consumable query. Subscription
                            // receipts therefore land in allPurchasedConsumables, and entries with
                            // a non-zero purchaseState are consumed. No delegate is called with
                            // them here.
                            ParsePurchasesBundle(subscriptionPurchasesMade);

                            try
                            {
                                continuationToken = subscriptionPurchasesMade.GetString("INAPP_CONTINUATION_TOKEN");
                            }
                            catch
                            {
                                GalvoVio.Logger.Log("ALEX::", "Exception thrown when trying to read continuation token of subscription purchases");
                            }
                        }
                    }
                    catch
                    {
                        GalvoVio.Logger.Log("ALEX::", "Exception thrown when trying to read continuation token of subscription purchases");
                    }

                });
            }
            while (continuationToken != null);
        }

        /// <summary>
        /// Consumes the purchase identified by its token, then reports through
        /// onConsumableConsumed: a response of 0 becomes true, and any other code becomes false.
        /// </summary>
        public void ConsumePurchase(string purchaseTokenOfProduct)
        {
            int response = 0;

            Task consumePurchaseTask = new Task(() =>
            {
                response = iBillingService.ConsumePurchase(billingApiVersion, packageName, purchaseTokenOfProduct);
            });

            // A continuation attached after Start still runs once the task completes, even if the
            // task has already finished.
            consumePurchaseTask.Start();
            
            //Next
            consumePurchaseTask.ContinueWith((continuationAction) =>
            {
                onConsumableConsumed(response == 0 ? true : false);
            });
        }
    }
}
