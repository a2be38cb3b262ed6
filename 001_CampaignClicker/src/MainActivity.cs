namespace CampaignClicker
{
    // The game's Android activity: here the desktop host (Program) runs Game1, and this is the activity the game
    // hands to Android-side code.
    class MainActivity : Android.App.Activity
    {
        internal static MainActivity Instance = new MainActivity();
        internal IAPAndroid.IAPHandlerAndroid IAPHandler;

        // The billing screen's answer: cancelled or failed ends the purchase unpaid; a paid one is granted only when the
        // game's server has checked its receipt.
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            if (requestCode != IAPAndroid.IAPBillingService.GoogleBillingIntentReturnCode) return;
            if (resultCode != Android.App.Result.Ok) { IAPHandler.OnPurchaseFlowCancelled(); return; }
            var receipt = IAPHandler.HandlePurchaseSuccess(data.Extras.GetString("INAPP_PURCHASE_DATA"), data.Extras.GetString("INAPP_DATA_SIGNATURE"), "");
            var check = new Spring.Comms.Response.IAP_GoogleCheck { PName = receipt.packageName, PToken = receipt.purchaseToken, PID = receipt.productID };
            if (!Server.AdminCommManager.SpringCommManager.DoGoogleIAPValidation(check, answer =>
                {
                    if ((answer as Spring.Comms.Response.IAP_GoogleCheckResponse)?.SUCCED == true) IAPHandler.OnFinishPurchaseFlow(InAppPurchasing.ServerPurchaseResult.SUCCED, receipt.productID, receipt.purchaseToken, receipt.orderID);
                    else IAPHandler.HandlePurchaseFailed();
                }))
                IAPHandler.HandlePurchaseFailed();
        }

        // "Email us" from the options: opens the mail app on a message to the developers.
        public void PopEmail()
        {
            StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("mailto:support@example.com?subject=Campaign%20Clicker")));
        }
    }
}
