/*
 * Builds and runs the scrolling list of job progress bars on the jobs page. RefreshOnOpn rebuilds
 * the list, with one bar for each job slot after index 0 that is marked visible, and then calls
 * SetPositionOnRotate. SetPositionOnRotate lays the bars out for the current orientation and
 * passes the lowest bar's extent to the drag handler as its scroll range. Each frame,
 * UpdateJobBarManager moves the drag handler first and then hands every bar the same combined
 * offset, so hit tests line up with what DrawJobBarManager draws. It also keeps at most one bar
 * selected.
 */
namespace CampaignClicker.UIWindow.Jobs.JobBar
{
	using CampaignClicker;
	using CampaignClicker.GenericUI;
	using CampaignClicker.UIWindow.Jobs.JobData;
	using Microsoft.Xna.Framework;
	using GalvoVio;
	using System;
	using System.Collections.Generic;
	
	
	class JobBarManager
	{
		/// <summary>
		/// Owns the vertical scroll offset that is added to every bar's position in both update and
		/// draw.
		/// </summary>
		CampaignClicker.UIWindow.Jobs.DragHandlerForJobs draghandlerforjobs;
		
		System.Collections.Generic.List<CampaignClicker.UIWindow.Jobs.JobBar.JobProgressBar> jobprogressbars;
		
		/// <summary>
		/// Bars whose on-screen Y is not strictly above this value are not drawn.
		/// SetPositionOnRotate sets it, and in portrait the draw pass sets it again.
		/// </summary>
		float MinDrawHeight;
		
		public JobBarManager(CampaignClicker.Player player)
		{
			this.draghandlerforjobs = new DragHandlerForJobs();
			this.jobprogressbars = new System.Collections.Generic.List<JobProgressBar>();
			this.RefreshOnOpn(player);
		}
		
		public void RefreshOnOpn(CampaignClicker.Player player)
		{
			// A new list replaces the old one, so bars from the last open, and their selection
			// state, are dropped.
			this.jobprogressbars = new System.Collections.Generic.List<JobProgressBar>();
			// The array index is cast straight to JobType_Class, so the order of lobs_AndProgress
			// must match the enum's values.
			for (int JobCount = 0; (JobCount < player.jobstatus.jobprogress.lobs_AndProgress.Length); JobCount = (JobCount + 1))
			{
				if (((JobCount != 0) 
							&& player.jobstatus.jobprogress.lobs_AndProgress[JobCount].isVisibleInJobList))
				{
					CampaignClicker.UIWindow.Jobs.JobBar.JobProgressBar JobBar = new JobProgressBar(((CampaignClicker.UIWindow.Jobs.JobData.JobType_Class)(JobCount)), player);
					this.jobprogressbars.Add(JobBar);
				}
			}
			// The new bars have no positions until this runs.
			this.SetPositionOnRotate();
		}
		
		public void DeselectAll()
		{
			for (int i = 0; (i < this.jobprogressbars.Count); i = (i + 1))
			{
				this.jobprogressbars[i].IsSelected = false;
			}
		}
		
		/// <summary>
		/// Returns the job whose bar was pressed this frame, or None if no bar was pressed or a
		/// press deselected a bar. For example, tapping an unselected bar selects only that bar and
		/// returns its job type. Tapping the same bar again clears it and returns None.
		/// </summary>
		public CampaignClicker.UIWindow.Jobs.JobData.JobType_Class UpdateJobBarManager(CampaignClicker.Player player, float DeltaTime, Microsoft.Xna.Framework.Vector2 Offset)
		{
			// The drag is updated before the bars so that they test touches against this frame's
			// scroll position.
			this.draghandlerforjobs.UpdateDragHandlerForJobs(player, DeltaTime);
			CampaignClicker.UIWindow.Jobs.JobData.JobType_Class ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.None;
			int SelectedBar = -1;
			for (int i = 0; (i < this.jobprogressbars.Count); i = (i + 1))
			{
				// If several bars report a press in the same frame, the one with the highest index
				// wins because it is assigned last.
				if (this.jobprogressbars[i].UpdateJobProgressBar(DeltaTime, player, (Offset + this.draghandlerforjobs.CurrentDragOffset)))
				{
					ReturnJob = this.jobprogressbars[i].jobtype;
					SelectedBar = i;
				}
			}
			if ((SelectedBar > -1))
			{
				if ((this.jobprogressbars[SelectedBar].IsSelected == true))
				{
					ReturnJob = CampaignClicker.UIWindow.Jobs.JobData.JobType_Class.None;
					this.jobprogressbars[SelectedBar].IsSelected = false;
				}
				else
				{
					for (int i = 0; (i < this.jobprogressbars.Count); i = (i + 1))
					{
						this.jobprogressbars[i].IsSelected = false;
					}
					this.jobprogressbars[SelectedBar].IsSelected = true;
				}
			}
			return ReturnJob;
		}
		
		public void DrawJobBarManager(Microsoft.Xna.Framework.Vector2 Offset)
		{
			// In portrait the threshold is recomputed on every draw as 768 + MainScreenOffset.Y −
			// 30. In landscape the value from SetPositionOnRotate is kept.
			if ((GalvoVio.Orientation.IsLandscape == false))
			{
				this.MinDrawHeight = (768F + CampaignClicker.UIWindow.MobileUIHeightManager.MainScreenOffset.Y);
				this.MinDrawHeight = (this.MinDrawHeight - 30F);
			}
			for (int i = 0; (i < this.jobprogressbars.Count); i = (i + 1))
			{
				// The test uses the same summed offset that is passed to the bar's own draw call.
				if (((this.jobprogressbars[i].vLoction.Y + (this.draghandlerforjobs.CurrentDragOffset.Y + Offset.Y)) 
							> this.MinDrawHeight))
				{
					this.jobprogressbars[i].DrawJobProgressBar((Offset + this.draghandlerforjobs.CurrentDragOffset));
				}
			}
		}
		
		public void SetPositionOnRotate()
		{
			GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(70F, false);
			if ((GalvoVio.Orientation.IsLandscape == true))
			{
				// In landscape the threshold sits above the top edge, so nothing is hidden by this
				// check.
				this.MinDrawHeight = -50F;
			}
			else
			{
				this.MinDrawHeight = CampaignClicker.UIWindow.MobileUIHeightManager.Jobs_Or_AscensionPos.Y;
			}
			float Highest = 0F;
			for (int i = 0; (i < this.jobprogressbars.Count); i = (i + 1))
			{
				this.jobprogressbars[i].SetPositionOnRotate();
				if ((GalvoVio.Orientation.IsLandscape == true))
				{
					this.jobprogressbars[i].vLoction = new Microsoft.Xna.Framework.Vector2(((-CampaignClicker.UIWindow.MobileUIHeightManager.Jobs_Or_AscensionPos.X 
									* 0.5F)), (100 + ((70*i) 
									* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y)));
					Highest = this.jobprogressbars[i].vLoction.Y;
				}
				else
				{
					// Portrait layout uses two columns: even indices at X 250 and odd indices at
					// 724. The row is i / 2, so i = 3 lands in row 1 with Y = 768 + 140 ×
					// multiplier × scale.
					float TargetX = 250F;
					if (((i % 2) == 1))
					{
						TargetX = 774F;
						TargetX = (TargetX - 50F);
					}
					this.jobprogressbars[i].vLoction = new Microsoft.Xna.Framework.Vector2(TargetX, (768 + (((70*(1 + (i / 2)))*GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y)*GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(1F, false))));
					// A bar that passes this test sets Highest to its Y plus
					// Jobs_Or_AscensionPos.Y − 768. The shifted value is what the drag handler
					// receives.
					if ((this.jobprogressbars[i].vLoction.Y > Highest))
					{
						Highest = this.jobprogressbars[i].vLoction.Y;
						Highest = (Highest + CampaignClicker.UIWindow.MobileUIHeightManager.Jobs_Or_AscensionPos.Y);
						Highest = (Highest - 768F);
					}
				}
			}
			this.draghandlerforjobs.SetPositionOnRotate(Highest);
		}
	}
}
