/*
 * Holds the stats page's back button. It reports clicks on the button's frame and draws it.
 * SerPositionOnRotate applies the shared back-button layout and then adjusts it for this page in
 * each orientation.
 */
namespace CampaignClicker.UIWindow.Jobs.Stats
{
	using CampaignClicker;
	using CampaignClicker.GenericUI;
	using Microsoft.Xna.Framework;
	
	
	class StatsPageButtons
	{
		CampaignClicker.GenericUI.UITextButton Backbutton;
		
		public StatsPageButtons()
		{
			this.Backbutton = CampaignClicker.GenericUI.ButtonGetter.GetBackButton();
			this.SerPositionOnRotate();
		}
		
		public bool UpdateStatsPageButtons(CampaignClicker.Player player, Microsoft.Xna.Framework.Vector2 Offset)
		{
			// True when the button's frame was clicked this frame, tested at the given offset.
			return this.Backbutton.IsClickedUseFrameForCollision(player, Offset, false);
		}
		
		public void DrawStatsPageButtons(Microsoft.Xna.Framework.Vector2 Offset)
		{
			this.Backbutton.DrawButton(CampaignClicker.AssetContainer.pointspritebatch, Offset, CampaignClicker.AssetContainer.spriteBatch, 1F);
		}
		
		public void SerPositionOnRotate()
		{
			// The shared layout is applied first, and the changes below are made relative to it.
			CampaignClicker.GenericUI.ButtonGetter.SetBackButtonPositionOnRotate(this.Backbutton);
			if ((GalvoVio.Orientation.IsLandscape == false))
			{
				// In portrait, only Y is overridden, to a fixed 880.
				this.Backbutton.vLocation.Y = 880F;
			}
			else
			{
				// In landscape, the button moves left by Jobs_Or_AscensionPos.X and then by
				// another 50 scaled by ScreenRatioUpwardsMultiplier.Y.
				this.Backbutton.vLocation.X = (this.Backbutton.vLocation.X - CampaignClicker.UIWindow.MobileUIHeightManager.Jobs_Or_AscensionPos.X);
				this.Backbutton.vLocation.X = (this.Backbutton.vLocation.X - (50F 
								* GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y));
			}
		}
	}
}
