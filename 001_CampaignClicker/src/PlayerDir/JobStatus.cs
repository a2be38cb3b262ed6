/*
 * Holds the player's current job twice: a plain copy in CurrentJobType and a checked copy in jt.
 * TakeNewJob accepts a job only when its value equals PopUpData.SecretNumber; DoAscension sets
 * that number to zero before taking BaseCastle. GetCurrentJob(false) reloads CurrentJobType from
 * jt and resets both to BaseCastle if jt fails its check. jobprogress exists only after
 * SetUpAfrerLoadingCSV; until then UpdateJobStatus does nothing.
 */
using CampaignClicker.UIWindow.Jobs;
using GalvoVio.Objects;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.MainCandidateSelect;
using GalvoVio;

namespace CampaignClicker.PlayerDir
{
    class JobStatus 
    {
        JobType_Class CurrentJobType;

        NumberObfiscatorV1 jt;

        public JobProgress_InBaseCastle jobprogress;

        public bool NewJobJustStarted;

        public JobStatus()
        {
            CurrentJobType = JobType_Class.BaseCastle;
            jt = new NumberObfiscatorV1(Game1.Rnd);
        }

        public void DoAscension()
        {
            // TakeNewJob reads SecretNumber directly, so it must exist before any call to
            // TakeNewJob.
            if (PopUpData.SecretNumber == null)
            {
                PopUpData.SecretNumber = new NumberObfiscatorV1(Game1.Rnd); 
            }

            // The TakeNewJob call below succeeds only if (int)BaseCastle equals this zero.
            PopUpData.SecretNumber.SetNewValue(0);
            TakeNewJob(JobType_Class.BaseCastle);
        }

        public void TakeNewJob(JobType_Class jobtypetaken)
        {
            bool validate = false;
            int secret_numb = PopUpData.SecretNumber.GetvallidateValue(ref validate);

            if (validate && (int)jobtypetaken == secret_numb )
            {
                CurrentJobType = jobtypetaken;
                // jt gets the same value, so a later GetCurrentJob(false) returns this job.
                jt.ForceSetNewValue(Game1.Rnd, (int)jobtypetaken);

                if (jobtypetaken != JobType_Class.BaseCastle)
                {
                    // Set only for jobs other than BaseCastle; nothing in this class resets it.
                    NewJobJustStarted = true;
                }
            }
            else 
            {
                // Only CurrentJobType changes here and jt keeps the previous job, so the next
                // GetCurrentJob(false) brings that previous job back.
                CurrentJobType = JobType_Class.Alchemist;//defult
            }
        }

        public void UpdateJobStatus( Player player)
        {
            if ( jobprogress != null)
            {
                jobprogress.UpdateJobProgress_InBaseCastle(player);
            }

        }

        public void SetUpAfrerLoadingCSV()
        {
            jobprogress = new JobProgress_InBaseCastle();
        }
        public JobType_Class GetCurrentJob( bool QuickGet)
        {
            // A quick get returns the cached field without checking jt.
            if (QuickGet == true)
            {
                return CurrentJobType;
            }

            bool validate = false;
            int jobval = jt.GetvallidateValue(ref validate);

            if (validate)
            {
                CurrentJobType = (JobType_Class) jobval;
            }
            else
            {
                // A failed check resets jt to 0, paired with BaseCastle.
                jt.ForceSetNewValue(Game1.Rnd, 0);
                CurrentJobType = JobType_Class.BaseCastle;
            }
            return CurrentJobType;
        }

        public void SaveJobState(GalvoVio.Writer writer)
        {
            jt.SaveObfiscator(writer);
        }
        public void LoadJobState(GalvoVio.Reader reader)
        {
            jt.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            bool validate = false;
            int jobval = jt.GetvallidateValue(ref validate);

            // The value is cast whether or not the check passed. GetCurrentJob(false) is where an
            // invalid jt falls back to BaseCastle.
            CurrentJobType = (JobType_Class)jobval;

        }
    }
}
