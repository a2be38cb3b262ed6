/*
 * Runs the stats page: the faction points display, its back button and its scroll handler. The
 * update refreshes values, polls the button and then moves the drag. The draw scrolls only the
 * points display, so the back button stays fixed. SetPositionOnRotate repositions the rows before
 * it sizes the drag range.
 */
namespace CampaignClicker.UIWindow.Jobs.Stats
{
	using CampaignClicker;
	using CampaignClicker.GenericUI;
	using CampaignClicker.UIWindow.Buildings.BuildingData;
	using Microsoft.Xna.Framework;
	
	
	class StatsManager
	{
		CampaignClicker.UIWindow.Jobs.Stats.CurrentPointsDisplay currentpointsdisplay;
		
		CampaignClicker.UIWindow.Jobs.Stats.StatsPageButtons statsbuttons;
		
		CampaignClicker.UIWindow.Jobs.Stats.DragHandlerForStats draghandlerforstats;
		
		public StatsManager(CampaignClicker.Player player)
		{
			this.currentpointsdisplay = new CurrentPointsDisplay(player);
			this.statsbuttons = new StatsPageButtons();
			// The drag handler gets its range only from SetPositionOnRotate. Until RefreshOnOpen
			// or a rotation calls it, dragging stays off.
			this.draghandlerforstats = new DragHandlerForStats();
		}
		
		public void RefreshOnOpen(CampaignClicker.Player player)
		{
			this.currentpointsdisplay.RefreshOnOpen(player);
			// The scroll offset is reset before repositioning, so every open starts at the top of
			// the list.
			this.draghandlerforstats.CurrentDragOffset = Microsoft.Xna.Framework.Vector2.Zero;
			this.SetPositionOnRotate();
		}
		
		public bool UpdateStatsManager(bool AllowInput, CampaignClicker.Player player, float DeltaTime, Microsoft.Xna.Framework.Vector2 Offset)
		{
			this.currentpointsdisplay.UpdateCurrentPointsDisplay(player, DeltaTime, this.draghandlerforstats.CurrentDragOffset);
			bool ReturnBool = this.statsbuttons.UpdateStatsPageButtons(player, Offset);
			// The button is still polled when input is blocked, but its click is discarded.
			if ((AllowInput == false))
			{
				ReturnBool = false;
			}
			this.draghandlerforstats.UpdateDragHandlerForStats(player, DeltaTime);
			return ReturnBool;
		}
		
		public void DrawStatsManager(Microsoft.Xna.Framework.Vector2 Offset)
		{
			this.currentpointsdisplay.DrawCurrentPointsDisplay((Offset + this.draghandlerforstats.CurrentDragOffset));
			this.statsbuttons.DrawStatsPageButtons(Offset);
		}
		
		public void SetPositionOnRotate()
		{
			this.statsbuttons.SerPositionOnRotate();
			this.currentpointsdisplay.SetUpPositionsOnRotate();
			// This must follow the display's layout so that Highest reflects the current
			// orientation.
			this.draghandlerforstats.SetPositionOnRotate(this.currentpointsdisplay.Highest);
		}
	}
}
