/*
 * Draws one faction point row: the faction's name in upper case followed by the player's current
 * value, over a blue background frame. The value text is cached and rebuilt on open or when the
 * player's points are flagged as just changed. The frame is created only in SetUpPositionOnRotate,
 * which must run before DrawStatEntry; CurrentPointsDisplay calls it from its constructor.
 */
namespace CampaignClicker.UIWindow.Jobs.Stats
{
	using CampaignClicker;
	using CampaignClicker.GenericUI;
	using CampaignClicker.UIWindow.Buildings.BuildingData;
	using Microsoft.Xna.Framework;
	using GalvoVio;
	using System;
	
	
	class StatEntry : GalvoVio.GameObject
	{
		CampaignClicker.UIWindow.Buildings.BuildingData.FactionPointType pointtype;
		
		string TextToWrite_Word;
		
		string ValueText;
		
		UI_Frame frame;
		
		/// <summary>
		/// This is not assigned in this class, so the frame is drawn at the entry's own location
		/// plus the draw offset.
		/// </summary>
		Microsoft.Xna.Framework.Vector2 OffsetForBGFrame;
		
		public StatEntry(CampaignClicker.UIWindow.Buildings.BuildingData.FactionPointType _pointtype, CampaignClicker.Player player)
		{
			this.pointtype = _pointtype;
			this.TextToWrite_Word = CampaignClicker.UIWindow.Buildings.BuildingData.PointPack.GetFactionPointTypeToString(_pointtype).ToUpper();
			this.SetValueString(player);
		}
		
		public void RefreshOnOpen(CampaignClicker.Player player)
		{
			this.SetValueString(player);
		}
		
		public void UpdateStatEntry(CampaignClicker.Player player, Microsoft.Xna.Framework.Vector2 DragOffset)
		{
			// Rebuilding only on the change flag avoids making a new string on every frame.
			if ((player.factionpoints.PointsWereJustAddedOrRemoved == true))
			{
				this.SetValueString(player);
			}
		}
		
		private void SetValueString(CampaignClicker.Player player)
		{
			// The leading space separates the value from the word when the two are joined in
			// DrawStatEntry.
			this.ValueText = (" " 
						+ player.factionpoints.factionpointpack.GetPoints(this.pointtype, true));
		}
		
		public void DrawStatEntry(Microsoft.Xna.Framework.Vector2 Offset)
		{
			// The frame is drawn first so the text appears on top of it.
			this.frame.DrawFrame((Offset + (this.vLocation + this.OffsetForBGFrame)), CampaignClicker.AssetContainer.pointspritebatch, false);
			GalvoVio.TextFunctions.DrawJustifiedText(this.TextToWrite_Word + this.ValueText, this.scale, (this.vLocation + Offset), this.GetColour(), this.fAlpha, CampaignClicker.AssetContainer.MainFont, CampaignClicker.AssetContainer.pointspritebatch, false, false);
		}
		
		public void SetUpPositionOnRotate()
		{
			// The 310 × 50 frame's width is scaled by a landscape or portrait multiplier, and its
			// height stays 50.
			Microsoft.Xna.Framework.Vector2 FrameSize = new Microsoft.Xna.Framework.Vector2(310F, 50F);
			if (GalvoVio.Orientation.IsLandscape)
			{
				FrameSize.X = (FrameSize.X * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y);
			}
			else
			{
				FrameSize.X = (FrameSize.X * GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
			}
			this.frame = new UI_Frame(FrameSize, false, 2F);
			this.frame.SetColours(false, 0F, CampaignClicker.GenericUI.ColourData.Stats_Blue);
			// A text scale of 3 is converted for the current orientation.
			this.scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(3F, false);
			this.frame.SetPositionOnRotate(false, false);
		}
	}
}
