/*
 * Tracks one job's availability and counters for the player. The constructor binds it to a job and
 * creates four counters as NumberObfiscatorV1 values seeded from Game1.Rnd. Revallidate recomputes
 * IsReadyToUse, isVisibleInJobList and IsUnknown from three sources: the player's faction points,
 * the job's entry in JobData.jobinfo, and FlagSettings. StartJob and Asceend only add to the
 * counters.
 */
using GalvoVio;
using GalvoVio.Objects;
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.MainCandidateSelect;

namespace CampaignClicker.PlayerDir
{
    class JobProgressInfo
    {
        public float Percentage_Progress;
        public bool IsReadyToUse;
        public bool isVisibleInJobList;
        public bool IsUnknown;
        /// <summary>
        /// Used as an index into JobData.jobinfo, so its integer value must fall inside that table.
        /// </summary>
        JobType_Class job;

        public NumberObfiscatorV1 NumberOfTimesFullyCompleted;
        public NumberObfiscatorV1 NumberOfTimesStarted;

        public NumberObfiscatorV1 NumberOfTimeCompletedGood;
        public NumberObfiscatorV1 NumberOfTimeCompletedEvil;

        public JobProgressInfo(JobType_Class thisjob)
        {
            NumberOfTimesFullyCompleted = new NumberObfiscatorV1(CampaignClicker.Game1.Rnd);
            NumberOfTimesStarted = new NumberObfiscatorV1(CampaignClicker.Game1.Rnd);

            NumberOfTimeCompletedGood = new NumberObfiscatorV1(CampaignClicker.Game1.Rnd);
            NumberOfTimeCompletedEvil = new NumberObfiscatorV1(CampaignClicker.Game1.Rnd);

            job = thisjob;
            isVisibleInJobList = true;
        }
        public void Revallidate(Player player)
        {
            IsReadyToUse = false;

            // CheckCanAffordThisPack writes Percentage_Progress through its out parameter, so
            // progress is refreshed on every call whether or not the pack is affordable.
            if (player.factionpoints.factionpointpack.CheckCanAffordThisPack(JobData.jobinfo[(int)job].factionpointpack, out Percentage_Progress))
            {
                IsReadyToUse = true;
            }
            else if (FlagSettings.AllJobsAreCliamableAtAnyTime && job != JobType_Class.BaseCastle)
            {
                IsReadyToUse = true;
                isVisibleInJobList = true;
                // This replaces the job's pack in the shared JobData.jobinfo table with an empty
                // one. Every later check of this job sees that empty cost, not only this instance.
                JobData.jobinfo[(int)job].factionpointpack = new FactionPointPack();
            }


            // Any visibility set above is overwritten here. The field is passed as the out target
            // and then also receives the return value.
            isVisibleInJobList = JobData.jobinfo[(int)job].requiredachievments.DoesPlayerHaveAllTheseAchievements(player, out isVisibleInJobList);
            // A job that has never been started is unknown; being ready to use clears that just
            // below.
            IsUnknown = NumberOfTimesStarted.GetUnvallidatedValue() == 0;

            if (IsReadyToUse)
            {
                IsUnknown = false;
            }

            // BaseCastle is never offered as a job, unless the flag below overrides this.
            if (job == JobType_Class.BaseCastle )
            {
                IsReadyToUse = false;
                isVisibleInJobList = false;
            }

            // Runs last, so when the flag is on, every job, BaseCastle included, ends up ready and
            // visible.
            if (FlagSettings.AllJobsAreCliamableAtAnyTime)
            {
                IsReadyToUse = true;
                isVisibleInJobList = true;
            }
        }

        /// <summary>
        /// One ascension adds one to the fully-completed, good and evil counters together.
        /// </summary>
        public void Asceend()
        {
            NumberOfTimesFullyCompleted.AddOrRemoveValue(1);
            NumberOfTimeCompletedGood.AddOrRemoveValue(1);
            NumberOfTimeCompletedEvil.AddOrRemoveValue(1);
        }

        public void StartJob()
        {
            NumberOfTimesStarted.AddOrRemoveValue(1);
        }

        public void UpdateJobProgressInfoOnPointChange(Player player)
        {
            Percentage_Progress = 0;

            // The returned value is not used, so Percentage_Progress stays at zero after this
            // call.
            player.factionpoints.GetProgressTowardsBJob(job);
        }

        public void SaveJobProgressInfo(Writer writer)
        {
        }
        public void LoadJobProgressInfo(Reader reader)
        {
        }
    }
}
