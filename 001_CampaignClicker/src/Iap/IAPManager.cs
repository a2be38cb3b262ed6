/*
 * Connects the game to the shared InAppPurchasing.IAP.Instance. The constructor registers three
 * store callbacks on that instance. StartPurchase sends a consumable purchase request when billing
 * is available and no other purchase is in flight, and the callbacks later report the outcome to
 * Player and Game1.purchaseoverlay. The static AlreadyTryingToPurchase flag allows one purchase at
 * a time: StartPurchase sets it, and OnPurchaseResult, OnPurchaseCancelled or CancelPurchase clear
 * it. OnPurchaseValidateResult handles purchases that arrive through consumption and registers
 * OnSuccessfulConsumption as a callback that removes itself after one run.
 */
using System;

using System.Collections.Generic;
using GalvoVio;


using InAppPurchasing;
using InAppPurchasing.Purchasable;

namespace CampaignClicker.Iap
{
	class IAPManager
	{
		/// <summary>
		/// for debugging, shows which byb we are spending!
		/// </summary>
		internal static int Ix;

		/// <summary>
		/// Maps each IAPType to its store SKU string. StartPurchase indexes it directly, so a type
		/// with no entry throws KeyNotFoundException. IAP_RealMoneyCostHolder reads the same map to
		/// request prices and match them.
		/// </summary>
		public static Dictionary<IAPType, String> IAPNames = new Dictionary<IAPType, String>();

		/// <summary>
		/// Static, so every IAPManager instance shares the same in-flight purchase flag.
		/// </summary>
		internal static Boolean AlreadyTryingToPurchase = false;

		public Single WaitingTime;

		/// <summary>
		/// Assigning these delegates replaces any callbacks set earlier, so the most recently
		/// constructed IAPManager receives the store results.
		/// </summary>
		public IAPManager()
		{
			InAppPurchasing.IAP.Instance.purchaseFinishedCallback = new InAppPurchasing.IAPDelegates.OnSuccessfulPurchase(OnPurchaseResult);
			InAppPurchasing.IAP.Instance.purchaseFinishedThroughConsumptionCallback = new InAppPurchasing.IAPDelegates.OnPurchaseFinishedThroughConsumptionResult(OnPurchaseValidateResult);
			InAppPurchasing.IAP.Instance.cancelPurchaseCallback = new InAppPurchasing.IAPDelegates.OnCancelledPurchase (OnPurchaseCancelled);
		}

		/// <summary>
		/// Returns true unconditionally, so the server check in StartPurchase and
		/// TryToGetUncosumedIAP_AndroidOnly never stops either of them.
		/// </summary>
		public Boolean GetCanPurchase()
		{
			return true;
		}

		/// <summary>
		/// Calls IAPCanBuy twice, once to log a failure and once for the value it returns, so the
		/// result comes from the second call.
		/// </summary>
		public Boolean GetBillingWorks()
		{
			if (!(InAppPurchasing.IAP.Instance.IAPCanBuy ())) {
				Logger.Log ("ALEX::", "BILLING WORKS FAILED");
			}

			return InAppPurchasing.IAP.Instance.IAPCanBuy ();
		}

		public void CancelPurchase()
		{
			AlreadyTryingToPurchase = false;
		}

		public void VallidatePurchaseWithSpringServer(String reciept, IAPType purchasetype)
		{
		}

		/// <summary>
		/// Returns false without contacting the store when billing is unavailable or another
		/// purchase is still pending. A true result only means the request was sent; the outcome
		/// arrives later through OnPurchaseResult or OnPurchaseCancelled. GetBillingWorks runs
		/// twice here, once for logging and once for the check.
		/// </summary>
		public Boolean StartPurchase(IAPType purchasetype, Boolean DisplayScreen = true)
		{
			Boolean DidWeStartPurchasing = false;

			Logger.Log ("KIM::", "Bill"+GetBillingWorks().ToString());
			Logger.Log ("KIM::", "SERVER::"+GetCanPurchase().ToString());

			if (!GetBillingWorks() || !GetCanPurchase ()) {
				return DidWeStartPurchasing;
			}

			if (!AlreadyTryingToPurchase) 
			{
				// Stores the negated enum value, so an IAPType with value 3 gives -3.
				Ix = -(int)(purchasetype);

				AlreadyTryingToPurchase = true;

				if (DisplayScreen) {
					Game1.purchaseoverlay.StartPurchase ();
				}

				// The flag is set before this call, so a callback that clears it during the call
				// is not overwritten afterwards.
				InAppPurchasing.IAP.Instance.AttemptPurchase(IAPNames[purchasetype], InAppPurchasing.PurchaseType.CONSUMABLE);

				DidWeStartPurchasing = true;
			}

			return DidWeStartPurchasing;
		}


		/// <summary>
		/// Restores the failed purchases. SHOULD NEVER USE, only for debugging problems!
		/// </summary>
		/// <returns><c>true</c>, if failed purchases was restored, <c>false</c> otherwise.</returns>
		/// <param name="purchaseType">Purchase type.</param>
		public Boolean RestoreFailedPurchases(IAPType purchaseType)
		{
			// IAPType.None returns false and changes nothing. Any other type sets Player.x_ and
			// stores the negated enum value in Player.MinuBys, so value 5 ends as -5.
			if (purchaseType != IAPType.None) 
			{
				Player.x_ = true;
				Player.MinuBys = (Int32)purchaseType;
				Player.MinuBys = -Player.MinuBys;

				return true;
			}

			return false;
		}

		public void OnPurchaseCancelled()
		{
			Player.x_ = false;

			AlreadyTryingToPurchase = false;
			Game1.purchaseoverlay.EndPPurchase (false);
		}

		/// <summary>
		/// Returns early while a purchase is in flight so the query does not overlap it. Otherwise
		/// it asks the store for consumables that are still pending, and the answer comes back
		/// through the store callbacks.
		/// </summary>
		public void TryToGetUncosumedIAP_AndroidOnly()
		{
			if (AlreadyTryingToPurchase) {
				return;
			}

			WaitingTime = 0;

			if (GetCanPurchase ()) {
				//function that gets all already consumed purchases
				InAppPurchasing.IAP.Instance.GetAlreadyPurchasedConsumables ();
				return;
			}
		}



		/// <summary>
		/// Resets the store's IsGettingConsumables flag and removes itself from
		/// consumedPurchaseCallback, so it runs once for each registration made by
		/// OnPurchaseValidateResult.
		/// </summary>
		public void OnSuccessfulConsumption(Boolean wasConsumptionSuccessful)
		{


			//request completed
			InAppPurchasing.IAP.Instance.IsGettingConsumables = false;

			//This is the callback for the validation, so lets nulify - its not needed anymore!
			InAppPurchasing.IAP.Instance.consumedPurchaseCallback = null;
		}


		/// <summary>
		/// Finds the IAPType by substring: the first IAPNames entry whose SKU contains inSKU wins,
		/// so when several entries contain it, dictionary enumeration order decides. Returns false
		/// only when no entry matches. A non-success result still returns true but grants nothing.
		/// </summary>
		public Boolean OnPurchaseValidateResult(ServerPurchaseResult inServerPurchaseResult, String inSKU, String inPurchaseToken, String inRecieptID)
		{
			//Set the callback for when the consumption has finished
			InAppPurchasing.IAP.Instance.consumedPurchaseCallback = new InAppPurchasing.IAPDelegates.OnSuccessfulConsumption (OnSuccessfulConsumption);

			Logger.Log ("KIM::", "Game Consumer Purchase Result Recieved");
			Logger.Log ("KIM::", inSKU);
			Logger.Log ("KIM::", "Purchase token received");
			Logger.Log ("KIM::", inRecieptID);

			//Work out the Purchase Type!
			var PurchaseType = IAPType.None;

			foreach (IAPType tomap in IAPNames.Keys) {
				if (IAPNames [tomap].IndexOf(inSKU) >= 0)
				{
					PurchaseType = tomap;
					break;
				}
			}


			if (PurchaseType == IAPType.None)
			{
				return false;
			}

			if (inServerPurchaseResult == ServerPurchaseResult.SUCCED) 
			{
				Logger.Log ("KIM::", inSKU);
				Ix = -(Int32)(PurchaseType);

				Logger.Log ("KIM::", "Gonna Do the purchase");

				// Opens the overlay and closes it with success right away, which reaches the same
				// end state as a successful OnPurchaseResult.
				Game1.purchaseoverlay.StartPurchase ();

				Player.x_ = true;
				Player.SKU = inSKU;

				Game1.purchaseoverlay.EndPPurchase (true);
			}

			return true;
		}

		/// <summary>
		/// Clears the in-flight flag for either outcome so StartPurchase can run again, then copies
		/// the result into Player.x_ and the overlay. The SKU is only logged.
		/// </summary>
		public void OnPurchaseResult(ServerPurchaseResult inServerPurchaseResult, String inSKU, String inPurchaseToken, String inRecieptID)
		{
			AlreadyTryingToPurchase = false;

			Logger.Log ("KIM::", "PURCHASE RETURNED");
			Logger.Log ("KIM::", inSKU);
			Logger.Log ("KIM::", "Purchase token received");
			Logger.Log ("KIM::", inRecieptID);

			if (inServerPurchaseResult == ServerPurchaseResult.SUCCED) {
				Player.x_ = true;

				Game1.purchaseoverlay.EndPPurchase (true);
			} else {
				Logger.Log ("KIM::", inSKU);
				Player.x_ = false;
				Game1.purchaseoverlay.EndPPurchase (false);
			}
		}
	}
}
