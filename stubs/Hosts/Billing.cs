// Stand-in for Google Play's in-app billing service (Com.Android.Vending.Billing.IInAppBillingService, API 3),
// bound through Context.BindService. It lists the products asked for and answers every purchase unpaid: the
// purchase screen comes back cancelled by the user (RESPONSE_CODE 1). Only a test's own call to AnswerPaid
// makes it answer paid; a paid purchase is owned until consumed. Compiled into 004 (where the AIDL-made
// interface lived), not into Stubs: see stubs/Stubs.csproj.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json.Linq;

namespace Com.Android.Vending.Billing
{
	public partial interface IInAppBillingService : IBinder
	{
		int IsBillingSupported(int apiVersion, string packageName, string type);
		Bundle GetSkuDetails(int apiVersion, string packageName, string type, Bundle skusBundle);
		Bundle GetBuyIntent(int apiVersion, string packageName, string sku, string type, string developerPayload);
		Bundle GetPurchases(int apiVersion, string packageName, string type, string continuationToken);
		int ConsumePurchase(int apiVersion, string packageName, string purchaseToken);
	}

	public static partial class InAppBillingServiceStub
	{
		public static IInAppBillingService AsInterface(IBinder obj) { return obj as IInAppBillingService; }
	}

	public partial class BillingBinder : Java.Lang.Object, IInAppBillingService
	{
		const int Ok = 0, UserCanceled = 1, ItemNotOwned = 8;
		static bool paid;
		static readonly List<JObject> owned = new List<JObject>();
		// Prices shown for products (sku -> price text), as listed on the store.
		public static readonly Dictionary<string, string> Prices = new Dictionary<string, string>();

		[ModuleInitializer]
		internal static void Register() { Context.Services["com.android.vending.billing.InAppBillingService.BIND"] = () => new BillingBinder(); }

		// For a test only: purchases from now on are paid (true) or cancelled by the user (false).
		public static void AnswerPaid(bool value) { paid = value; }

		public int IsBillingSupported(int apiVersion, string packageName, string type) { return Ok; }

		public Bundle GetSkuDetails(int apiVersion, string packageName, string type, Bundle skusBundle)
		{
			var details = skusBundle.GetStringArrayList("ITEM_ID_LIST").Select(sku => new JObject {
				{ "productId", sku }, { "type", type }, { "title", sku }, { "price", Prices.TryGetValue(sku, out string p) ? p : "" } }.ToString()).ToList();
			var answer = new Bundle();
			answer.PutInt("RESPONSE_CODE", Ok);
			answer.PutStringArrayList("DETAILS_LIST", details);
			return answer;
		}

		public Bundle GetBuyIntent(int apiVersion, string packageName, string sku, string type, string developerPayload)
		{
			var pending = new PendingIntent();
			pending.IntentSender.Answer = () =>
			{
				var data = new Intent();
				if (!paid)
				{
					data.PutExtra("RESPONSE_CODE", UserCanceled);
					return Tuple.Create(Result.Canceled, data);
				}
				var purchase = new JObject { { "orderId", "GPA." + Guid.NewGuid().ToString("N") }, { "packageName", packageName }, { "productId", sku },
					{ "purchaseTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() }, { "purchaseState", 0 }, { "developerPayload", developerPayload },
					{ "purchaseToken", Guid.NewGuid().ToString("N") } };
				lock (owned) owned.Add(purchase);
				data.PutExtra("RESPONSE_CODE", Ok);
				data.PutExtra("INAPP_PURCHASE_DATA", purchase.ToString());
				data.PutExtra("INAPP_DATA_SIGNATURE", "");
				return Tuple.Create(Result.Ok, data);
			};
			var answer = new Bundle();
			answer.PutInt("RESPONSE_CODE", Ok);
			answer.PutParcelable("BUY_INTENT", pending);
			return answer;
		}

		public Bundle GetPurchases(int apiVersion, string packageName, string type, string continuationToken)
		{
			List<JObject> mine;
			lock (owned) mine = owned.Where(p => (string)p["packageName"] == packageName).ToList();
			var answer = new Bundle();
			answer.PutInt("RESPONSE_CODE", Ok);
			answer.PutStringArrayList("INAPP_PURCHASE_ITEM_LIST", mine.Select(p => (string)p["productId"]).ToList());
			answer.PutStringArrayList("INAPP_PURCHASE_DATA_LIST", mine.Select(p => p.ToString()).ToList());
			answer.PutStringArrayList("INAPP_DATA_SIGNATURE_LIST", mine.Select(p => "").ToList());
			return answer;
		}

		public int ConsumePurchase(int apiVersion, string packageName, string purchaseToken)
		{
			lock (owned) return owned.RemoveAll(p => (string)p["purchaseToken"] == purchaseToken) > 0 ? Ok : ItemNotOwned;
		}
	}
}
