/*
 * Draws a coloured strip that fills the area uncovered when the main screen slides for a tab. It
 * stretches a 1-pixel-wide, 512-pixel-tall column of the UI sheet by the current MainScreenOffset.
 * OpenNewTab picks the colour, and for the global votes tab a column 32 pixels further along the
 * sheet.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.GenericUI;
using CampaignClicker.UIWindow.Tabs;

namespace CampaignClicker.UIWindow
{
	internal class UIFrameBackground:GameObject
	{
		private Vector2 vScale;
		public UIFrameBackground()
		{
			DrawRect = new Rectangle(990, 0, 1, 512);
			SetDrawOriginToPoint(DrawOriginPosition.CentreTop);
		}
		public void OpenNewTab(TABTYPE tabtype)
		{
			// The source rectangle is reset first, so only the global votes tab uses the shifted
			// column.
			DrawRect = new Rectangle(990,0,1, 512);
			if (tabtype == TABTYPE.Upgrades)
			{
				SetAllColours(ColourData.UpgradesOrange);
			}
			else if (tabtype == TABTYPE.Buildings)
			{
				SetAllColours(ColourData.Building_Green);
			}
			else if (tabtype == TABTYPE.Ascend_DoLandslide)
			{
				SetAllColours(ColourData.Stats_Blue);
			}
			else if (tabtype == TABTYPE.GlobalVotes_MultiplayerStatus)
			{
				SetAllColours(ColourData.GlobalStatsPale);
				DrawRect = new Rectangle(990 + 32, 0, 1, 512);
			}
			else if (tabtype == TABTYPE.Trophies)
			{
				SetAllColours(ColourData.AchievementsSeaGreen);
			}
			else if (tabtype == TABTYPE.Options)
			{
				SetAllColours(ColourData.Options_Cysn);
			}
			else
			{
				SetAllColours(Vector3.One);
			}
		}
		public void UpdateUIFrameBackground()
		{
		}
		public void DrawUIFrameBackground()
		{
			bool IsActive = false;
			Vector2 pos = Vector2.Zero;

			// Landscape always draws, 2x height scale, width = X offset. Portrait draws only when
			// the Y offset is nonzero; a height scale of -Y/512 maps 512 source rows onto the
			// offset. Example: offset -300 gives a scale of about 0.586, or 300 pixels, positioned
			// at 768-300 = 468.
			if (Orientation.IsLandscape)
			{
				vScale = new Vector2(MobileUIHeightManager.MainScreenOffset.X,2);
				pos = new Vector2(MobileUIHeightManager.MainScreenOffset.X,0);
				IsActive = true;
			}
			else
			{
				if (MobileUIHeightManager.MainScreenOffset.Y != 0)
				{
					vScale = new Vector2(1024, -MobileUIHeightManager.MainScreenOffset.Y / 512);
					pos = new Vector2(1024, 768 + MobileUIHeightManager.MainScreenOffset.Y);
					IsActive = true;
				}
			}

			if (IsActive)
			{ 
				Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, pos, vScale );
			}
		}
		public void SetPositionOnRotate()
		{
		 
		}

		internal static string Token1 = "1Cjcr5";
		internal static string Token2 = "ino6Nt";
	}
}
