/*
 * Draws one job's portrait icon from the icon sheet and reports whether a released tap landed on
 * it. The sprite rectangle comes from JobPortraitPortraitIconData, and the drawing scale is
 * recomputed for the current orientation in SetPositionsOnRotate. Refresh tints the icon red when
 * IsMystery is true and white otherwise.
 */
namespace CampaignClicker.UIWindow.Jobs.JobBar
{
	using CampaignClicker;
	using CampaignClicker.UIWindow.Jobs.JobData;
	using Microsoft.Xna.Framework;
	using GalvoVio;
	
	
	class JobIcon : GalvoVio.GameObject
	{
		CampaignClicker.UIWindow.Jobs.JobData.JobType_Class jobtype;
		
		float BaseScale;
		
		Microsoft.Xna.Framework.Vector2 CollisionScale;
		
		public JobIcon(CampaignClicker.UIWindow.Jobs.JobData.JobType_Class _jobtype)
		{
			this.jobtype = _jobtype;
			this.DrawRect = CampaignClicker.UIWindow.Jobs.JobData.JobPortraitPortraitIconData.getPortraitIconForJob(_jobtype);
			this.SetDrawOriginToPoint(DrawOriginPosition.TopLeft);
			this.BaseScale = 2F;
		}
		
		public void Refresh(bool IsMystery, CampaignClicker.UIWindow.Jobs.JobData.JobType_Class _jobtype)
		{
			if ((IsMystery == true))
			{
				this.SetAllColours(1F, 0F, 0F);
			}
			else
			{
				this.SetAllColours(1F, 1F, 1F);
			}
		}
		
		public bool UpdateJobIcon(Microsoft.Xna.Framework.Vector2 Offset, CampaignClicker.Player player)
		{
			bool Pressed = false;
			// The hit test runs only when the first release tap has a positive X, so frames
			// without a release never report a press.
			if ((player.player.touchinput.ReleaseTapArray[0].X > 0F))
			{
				// The box is shifted left by half its scaled width, which treats vLocation as the
				// horizontal centre. For example, at scale 2 with a 32-pixel rect the shift is
				// −32.
				Pressed = GalvoVio.MathStuff.CheckPointCollision(true, ((Offset + this.vLocation) 
								+ new Microsoft.Xna.Framework.Vector2(((this.scale*this.DrawRect.Width)*-0.5F), 0F)), this.scale, ((float)(this.DrawRect.Width)), ((float)(this.DrawRect.Height)), player.player.touchinput.ReleaseTapArray[0]);
			}
			return Pressed;
		}
		
		public void DrawJobIcon(Microsoft.Xna.Framework.Vector2 Offset)
		{
			this.Draw(CampaignClicker.AssetContainer.pointspritebatch, CampaignClicker.AssetContainer.IconsSheet, Offset);
		}
		
		public void SetPositionsOnRotate()
		{
			this.BaseScale = 2F;
			// The base scale of 2 is converted by the orientation helper, so the icon size follows
			// rotation.
			this.scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(this.BaseScale, false);
			this.CollisionScale = new Microsoft.Xna.Framework.Vector2(120F, 80F);
			this.CollisionScale = GalvoVio.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(this.CollisionScale, true, false, true);
		}
	}
}
