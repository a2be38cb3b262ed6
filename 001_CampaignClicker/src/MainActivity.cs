namespace CampaignClicker
{
    // The game's Android activity: here the desktop host (Program) runs Game1, and this is the activity the game
    // hands to Android-side code.
    class MainActivity : Android.App.Activity
    {
        internal static MainActivity Instance = new MainActivity();

        // "Email us" from the options: opens the mail app on a message to the developers.
        public void PopEmail()
        {
            StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse("mailto:support@example.com?subject=Campaign%20Clicker")));
        }
    }
}
