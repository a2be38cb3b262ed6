/*
 * Shows the player's current faction points as a column of eight StatEntry rows, one for each
 * FactionPointType value from 0 to 7. It positions the rows for the current orientation and
 * exposes Highest, the last row's Y minus 768, which StatsManager passes on as the drag range.
 */
namespace CampaignClicker.UIWindow.Jobs.Stats
{
	using CampaignClicker;
	using CampaignClicker.GenericUI;
	using CampaignClicker.UIWindow.Buildings.BuildingData;
	using Microsoft.Xna.Framework;
	using System.Collections.Generic;
	using System;
	
	
	class CurrentPointsDisplay
	{
		System.Collections.Generic.List<CampaignClicker.UIWindow.Jobs.Stats.StatEntry> statpoints;
		
		/// <summary>
		/// Valid only after SetUpPositionsOnRotate. It is read right after by StatsManager to size
		/// the scroll range.
		/// </summary>
		public float Highest;
		
		public CurrentPointsDisplay(CampaignClicker.Player player)
		{
			this.statpoints = new System.Collections.Generic.List<StatEntry>();
			for (int i = 0; (i < 8); i = (i + 1))
			{
				CampaignClicker.UIWindow.Jobs.Stats.StatEntry s = new StatEntry(((CampaignClicker.UIWindow.Buildings.BuildingData.FactionPointType)(i)), player);
				this.statpoints.Add(s);
			}
			// The rows get their positions and frames here, so they can be drawn as soon as the
			// constructor returns.
			this.SetUpPositionsOnRotate();
		}
		
		public void RefreshOnOpen(CampaignClicker.Player player)
		{
			for (int i = 0; (i < this.statpoints.Count); i = (i + 1))
			{
				this.statpoints[i].RefreshOnOpen(player);
			}
		}
		
		public void UpdateCurrentPointsDisplay(CampaignClicker.Player player, float DeltaTime, Microsoft.Xna.Framework.Vector2 DragOffset)
		{
			for (int i = 0; (i < this.statpoints.Count); i = (i + 1))
			{
				this.statpoints[i].UpdateStatEntry(player, DragOffset);
			}
		}
		
		public void DrawCurrentPointsDisplay(Microsoft.Xna.Framework.Vector2 Offset)
		{
			for (int i = 0; (i < this.statpoints.Count); i = (i + 1))
			{
				this.statpoints[i].DrawStatEntry(Offset);
			}
		}
		
		public void SetUpPositionsOnRotate()
		{
			for (int i = 0; (i < this.statpoints.Count); i = (i + 1))
			{
				// Each entry rebuilds its frame and text scale before its location is set.
				this.statpoints[i].SetUpPositionOnRotate();
				if (GalvoVio.Orientation.IsLandscape)
				{
					float XScale = -300F;
					XScale = CampaignClicker.UIWindow.MobileUIHeightManager.Jobs_Or_AscensionPos.X;
					// Landscape rows are at X = −Jobs_Or_AscensionPos.X × 0.5, starting at Y 200
					// and spaced 60 apart. For example, row 7 sits at Y 620.
					this.statpoints[i].vLocation = new Microsoft.Xna.Framework.Vector2(((-XScale 
									* 0.5F)), (200 + 60*i));
				}
				else
				{
					// Portrait rows are at X 700, starting at Y 808 and spaced 40 apart, so row 7
					// is at 1088 and Highest becomes 320.
					this.statpoints[i].vLocation = new Microsoft.Xna.Framework.Vector2(700F, (768 + 40*(i + 1)));
				}
			}
			this.Highest = (this.statpoints[(this.statpoints.Count - 1)].vLocation.Y - 768F);
		}
	}
}
