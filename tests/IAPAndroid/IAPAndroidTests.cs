/*
 * Runs the Android purchase handler through the IAP singleton: product listing, a purchase that
 * ends cancelled, and a query for unconsumed purchases. Each answer arrives by callback, so the
 * test waits on an event for up to five seconds before checking it.
 */
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using IAPAndroid;
using InAppPurchasing;
using InAppPurchasing.Purchasable;
using Xunit;

namespace Tests.IAPAndroid
{
	public class IAPAndroidTests
	{
		// Hands the purchase screen's answer to the handler, as the game's activity does.
		class GameActivity : Activity
		{
			public IAPHandlerAndroid Handler;

			protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
			{
				// Other request codes are ignored. Only Result.Ok counts as paid; any other result
				// cancels the purchase.
				if (requestCode != IAPBillingService.GoogleBillingIntentReturnCode) return;
				if (resultCode == Result.Ok) Handler.OnFinishPurchaseFlow(ServerPurchaseResult.SUCCED, "", "", "");
				else Handler.OnPurchaseFlowCancelled();
			}
		}

		[Fact]
		public void ProductsAreListedAndAnUnpaidPurchaseIsCancelledWithNothingGranted()
		{
			var skus = new List<string> { "votes_small", "votes_large" };
			var activity = new GameActivity();
			activity.Handler = new IAPHandlerAndroid(activity, skus);
			IAP.Instance.InitaliseIAP(activity.Handler);
			Assert.True(IAP.Instance.IAPCanBuy());

			Dictionary<string, IAPObject> listed = null;
			var productsListed = new ManualResetEventSlim();
			IAP.Instance.retrievedProductsCallback = products => { listed = products; productsListed.Set(); };
			IAP.Instance.GetAllProductsFromStore(skus);
			Assert.True(productsListed.Wait(5000));
			// The listed product keys must match the SKUs, in the same order.
			Assert.Equal(skus, listed.Keys);

			bool granted = false;
			var cancelled = new ManualResetEventSlim();
			IAP.Instance.purchaseFinishedCallback = (result, sku, token, receipt) => granted = true;
			IAP.Instance.cancelPurchaseCallback = () => cancelled.Set();
			// The test expects this purchase to end in the cancel path, so
			// purchaseFinishedCallback must not run.
			IAP.Instance.AttemptPurchase("votes_small");
			Assert.True(cancelled.Wait(5000));
			Assert.False(granted);

			List<ReceiptData> owned = null;
			var ownedListed = new ManualResetEventSlim();
			activity.Handler.SetRetriveUnConsumed(receipts => { owned = receipts; ownedListed.Set(); });
			IAP.Instance.GetAlreadyPurchasedConsumables();
			Assert.True(ownedListed.Wait(5000));
			// Nothing was paid for, so no receipt is left to consume.
			Assert.Empty(owned);
		}
	}
}
