/*
 * Holds the display price strings for seven store products. Each starts as a "..." placeholder and
 * is replaced by the price the store returns. SetUpCosts takes the SKU list from
 * IAPManager.IAPNames and asks the store for all products once billing is available, and
 * WaitingForCosts blocks a second request while one is pending. OnReceiveIAPDetailsFromStore
 * writes each recognised product's price into its fixed slot and clears the wait flag. CheckCosts
 * retries the request until a price has come from the store.
 */
using System;
using System.Collections.Generic;
using GalvoVio;
using InAppPurchasing;
using InAppPurchasing.Purchasable;

namespace CampaignClicker.Iap
{
	class IAP_RealMoneyCostHolder
	{
		/// <summary>
		/// Fixed slots: 0 Multiplier_T2, 1 Multiplier_T4, 2 Multiplier_T6, 3 Offer_T10_NBP, 4
		/// Offer_T10_NBP2, 5 T2_TimeTravel, 6 T0_EndlessBoost.
		/// </summary>
		public String[] Costs;
		/// <summary>
		/// Becomes true as soon as any one recognised product arrives, not only when all seven
		/// have.
		/// </summary>
		public Boolean CostsAreFromServer;

		Boolean WaitingForCosts;

		public List<String> SkuNames;

		/// <summary>
		/// The price callback is registered before SetUpCosts runs, so a reply to that request
		/// already has a handler. If IAPNames is still empty at this point, nothing is requested
		/// and a later CheckCosts call has to retry.
		/// </summary>
		public IAP_RealMoneyCostHolder ()
		{
			Logger.Log ("KIM::", "Initialized");
			WaitingForCosts = false;
			InAppPurchasing.IAP.Instance.retrievedProductsCallback = new InAppPurchasing.IAPDelegates.OnRetrieveProductsFromStore (OnReceiveIAPDetailsFromStore);

			Costs = new String [7];
			Costs [0] = "...";
			Costs [1] = "...";
			Costs [2] = "...";
			Costs [3] = "...";
			Costs [4] = "...";
			Costs [5] = "...";
			Costs [6] = "...";


			CostsAreFromServer = false;


			SetUpCosts ();
		}

		public void OnReceiveIAPDetailsFromStore(Dictionary<String, InAppPurchasing.Purchasable.IAPObject> _products)
		{
			Logger.Log ("KIM::", "GOT_IAP DATA");
			Logger.Log ("KIM::",_products.Count+"Products");

			// A product that matches no slot still clears WaitingForCosts but leaves
			// CostsAreFromServer unchanged. Each comparison indexes IAPNames directly, so a
			// missing entry for any of the seven types throws KeyNotFoundException.
			foreach (String prod in _products.Keys)
			{
				IAPObject obj = _products [prod];

				if (prod == IAPManager.IAPNames [IAPType.Multiplier_T2])
				{
					Costs [0] = obj.Price;

					CallBackCoctsHaveBeenGot ();
				}
				else if (prod == IAPManager.IAPNames [IAPType.Multiplier_T4])
				{
					Costs [1] = obj.Price;

					CallBackCoctsHaveBeenGot ();
				}
				else if (prod == IAPManager.IAPNames [IAPType.Multiplier_T6])
				{
					Costs [2] = obj.Price;

					CallBackCoctsHaveBeenGot ();
				}
				else if (prod == IAPManager.IAPNames [IAPType.Offer_T10_NBP])
				{
					Costs [3] = obj.Price;

					CallBackCoctsHaveBeenGot ();
				}
				else if (prod == IAPManager.IAPNames [IAPType.Offer_T10_NBP2])
				{
					Costs [4] = obj.Price;

					CallBackCoctsHaveBeenGot ();
				}
				else if (prod == IAPManager.IAPNames [IAPType.T2_TimeTravel])
				{
					Costs [5] = obj.Price;

					CallBackCoctsHaveBeenGot ();
				}
				else if (prod == IAPManager.IAPNames [IAPType.T0_EndlessBoost])
				{
					Costs [6] = obj.Price;

					CallBackCoctsHaveBeenGot ();
				}
				else
				{
					CallBackCoctsHaveBeenGot (false);
				}
			}


		}

		public void SetUpCosts()
		{
			// SkuNames is copied from IAPNames only once, so later changes to IAPNames are not
			// picked up.
			if (SkuNames == null)
			{
				if (IAPManager.IAPNames.Values.Count > 0)
				{
					SkuNames = new List<string> (IAPManager.IAPNames.Values);

					Logger.Log ("KIM::", "Count Of IAPNames" + IAPManager.IAPNames.Values.Count);

				} else {
					return;
				}
			}

			// WaitingForCosts is set only when a request is actually sent, so when billing is
			// unavailable the next call tries again.
			if (!WaitingForCosts) {
				Boolean CanBuyCheck = InAppPurchasing.IAP.Instance.IAPCanBuy ();

				Logger.Log ("KIM::", "Try get Request");

				if (CanBuyCheck) 
				{
					Logger.Log ("KIM::", "REQUEST IAP DATA DATA");
					InAppPurchasing.IAP.Instance.GetAllProductsFromStore (SkuNames, PurchaseType.CONSUMABLE);

					WaitingForCosts = true;
				}
			}
		}

		public void CallBackCoctsHaveBeenGot(Boolean WasSuccess = true)
		{
			WaitingForCosts = false;

			if (WasSuccess) {
				CostsAreFromServer = true;
			}
		}

		public void CheckCosts()
		{
			if (!CostsAreFromServer)
			{
				SetUpCosts ();
			}
		}
	}
}
