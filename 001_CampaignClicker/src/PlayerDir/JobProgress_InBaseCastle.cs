/*
 * Holds one JobProgressInfo per job type and revalidates all of them after a purchase. Purchases
 * only set a private flag. The next UpdateJobProgress_InBaseCastle copies that flag to
 * SomethingChanged, revalidates if it was set, then clears the private flag, so SomethingChanged
 * reads true for exactly one update after a purchase.
 */
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.UIWindow.Jobs;
namespace CampaignClicker.PlayerDir
{
    class JobProgress_InBaseCastle
    {
        public JobProgressInfo[] lobs_AndProgress;

        public bool SomethingChanged;
        bool Private_SomethingChanged;

        public JobProgress_InBaseCastle()
        {
            // Fourteen entries, one for each JobType_Class value 0 through 13, created by casting
            // the array index.
            lobs_AndProgress = new JobProgressInfo[14];

            for (int i = 0;  i < lobs_AndProgress.Length; i++)
            {
                lobs_AndProgress[i] = new JobProgressInfo((JobType_Class) i);
            }
        }

        public void RevallidateJobProgress( Player player)
        {
            for (int i = 0; i < lobs_AndProgress.Length; i++)
            {
                lobs_AndProgress[i].Revallidate(player);
            }
        }

        public void UpdateJobProgress_InBaseCastle(Player player)
        {
            // The public flag is copied before the private one is cleared, so other code can still
            // see the change during this update.
            SomethingChanged = Private_SomethingChanged;
            if (SomethingChanged)
            {
                RevallidateJobProgress(player);
            }
            Private_SomethingChanged = false;
        }

        public void JustPurchasedBuilding()
        {
            Private_SomethingChanged = true;
        }
        public void JustPurchasedUpgade()
        {
            Private_SomethingChanged = true;
        }

    }
}
