/*
 * Holds one unlock requirement: a job, which of its counters to read, and a minimum count. Check
 * compares that counter, read through its validated accessor, against the threshold. The same call
 * also flags whether the job has been started at all.
 */
namespace CampaignClicker.UIWindow.Jobs.JobData
{
	using CampaignClicker;
	
	
	class JobAchievement
	{
		CampaignClicker.UIWindow.Jobs.JobData.JobType_Class Job;
		
		CampaignClicker.UIWindow.Jobs.JobData.JobTarget jobTarget;
		
		int NumberOfTimes;
		
		public JobAchievement(JobTarget _jobTarget, CampaignClicker.UIWindow.Jobs.JobData.JobType_Class _Job, int _NumberOfTimes)
		{
			this.jobTarget = _jobTarget;
			this.Job = _Job;
			this.NumberOfTimes = _NumberOfTimes;
		}
		
		/// <summary>
		/// HasSomething is only ever set to true here, never cleared, so a caller can pass one flag
		/// across many checks and collect an "any progress" result. The method returns true only
		/// when the chosen counter is at least NumberOfTimes and validation did not clear
		/// ValidateCheck. For example, Finished with a threshold of 3 and 3 full completions
		/// returns true. A target of None returns false.
		/// </summary>
		public bool Check(CampaignClicker.Player player, ref bool HasSomething)
		{
			bool ReturnBool = false;
			// The progress flag uses the unvalidated start count and ignores jobTarget, so any
			// start of this job sets it.
			if ((player.jobstatus.jobprogress.lobs_AndProgress[((int)(this.Job))].NumberOfTimesStarted.GetUnvallidatedValue() > 0))
			{
				HasSomething = true;
			}
			// The validated getter can set this to false, which blocks success even when the count
			// meets the threshold.
			bool ValidateCheck = true;
			if ((this.jobTarget == JobTarget.Started))
			{
				if ((player.jobstatus.jobprogress.lobs_AndProgress[((int)(this.Job))].NumberOfTimesStarted.GetvallidateValue(ref ValidateCheck) 
							>= this.NumberOfTimes))
				{
					if ((ValidateCheck == true))
					{
						ReturnBool = true;
					}
				}
			}
			else if ((this.jobTarget == JobTarget.Finished))
			{
				if ((player.jobstatus.jobprogress.lobs_AndProgress[((int)(this.Job))].NumberOfTimesFullyCompleted.GetvallidateValue(ref ValidateCheck) 
							>= this.NumberOfTimes))
				{
					if ((ValidateCheck == true))
					{
						ReturnBool = true;
					}
				}
			}
			else if ((this.jobTarget == JobTarget.FinishedGood))
			{
				if ((player.jobstatus.jobprogress.lobs_AndProgress[((int)(this.Job))].NumberOfTimeCompletedGood.GetvallidateValue(ref ValidateCheck) 
							>= this.NumberOfTimes))
				{
					if ((ValidateCheck == true))
					{
						ReturnBool = true;
					}
				}
			}
			else if ((this.jobTarget == JobTarget.FinishedEvil))
			{
				if ((player.jobstatus.jobprogress.lobs_AndProgress[((int)(this.Job))].NumberOfTimeCompletedEvil.GetvallidateValue(ref ValidateCheck) 
							>= this.NumberOfTimes))
				{
					if ((ValidateCheck == true))
					{
						ReturnBool = true;
					}
				}
			}
			return ReturnBool;
		}
	}
}
