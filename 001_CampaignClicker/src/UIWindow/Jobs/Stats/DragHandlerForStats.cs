/*
 * Keeps the vertical scroll offset for the stats page, driven by touch drags and the mouse wheel
 * through a springy drag. SetPositionOnRotate decides whether dragging is allowed and how far it
 * can go, and Update then clamps the offset between −MaximumDragLandscape and 0.
 */
namespace CampaignClicker.UIWindow.Jobs.Stats
{
	using CampaignClicker;
	using Microsoft.Xna.Framework;
	using GalvoVio;
	
	
	class DragHandlerForStats
	{
		/// <summary>
		/// StatsManager adds this to the points display when drawing and resets it to zero on open.
		/// </summary>
		public Microsoft.Xna.Framework.Vector2 CurrentDragOffset;
		
		float MaximumDragLandscape;
		
		bool AllowTheDrag;
		
		public void NewBuildingUnlocked()
		{
		}
		
		public void UpdateDragHandlerForStats(CampaignClicker.Player player, float DeltaTime)
		{
			// While dragging is disabled, the offset is left wherever SetPositionOnRotate put it.
			if ((this.AllowTheDrag == true))
			{
				float dragy = player.player.touchinput.DragVectorThisFrame.Y;
				if ((player.player.touchinput.DragActive == true))
				{
					if ((GalvoVio.Orientation.IsLandscape == false))
					{
						// In portrait, a drag that starts above ReferenceScreenRes.Y +
						// MainScreenOffset.Y − TabButtonsMaskValue.Y has its movement zeroed, so
						// it does not scroll this list.
						if ((player.player.touchinput.TouchStartLocation.Y 
									< (GalvoVio.Galvovio.ReferenceScreenRes.Y + (CampaignClicker.UIWindow.MobileUIHeightManager.MainScreenOffset.Y - CampaignClicker.UIWindow.MobileUIHeightManager.TabButtonsMaskValue.Y))))
						{
							dragy = 0F;
						}
					}
				}
				if ((player.MouseWheelDrag != 0F))
				{
					// Wheel movement is applied as its own springy step before the touch step,
					// within the same limits.
					this.CurrentDragOffset.Y = (this.CurrentDragOffset.Y + GalvoVio.SpringDrag.UpdateSpringyDrag(true, player.MouseWheelDrag, 
									100F, -this.MaximumDragLandscape, 0F, this.CurrentDragOffset.Y, true));
				}
				this.CurrentDragOffset.Y = (this.CurrentDragOffset.Y + GalvoVio.SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, dragy, 
								100F, -this.MaximumDragLandscape, 0F, this.CurrentDragOffset.Y, true));
			}
		}
		
		/// <summary>
		/// Highest is the content extent from CurrentPointsDisplay. Landscape always turns dragging
		/// off and resets the offset. Portrait turns it on only when Highest is greater than
		/// CurrentLerpMultiplier + 100, and then the range ends at 100. Otherwise AllowTheDrag
		/// keeps its earlier value.
		/// </summary>
		public void SetPositionOnRotate(float Highest)
		{
			this.MaximumDragLandscape = Highest;
			if (GalvoVio.Orientation.IsLandscape)
			{
				this.AllowTheDrag = false;
				this.MaximumDragLandscape = (this.MaximumDragLandscape - 700F);
				this.CurrentDragOffset = Microsoft.Xna.Framework.Vector2.Zero;
			}
			else if ((GalvoVio.Orientation.IsLandscape == false))
			{
				if ((Highest > (CampaignClicker.UIWindow.MobileUIHeightManager.CurrentLerpMultiplier + 100F)))
				{
					this.AllowTheDrag = true;
					this.MaximumDragLandscape = (this.MaximumDragLandscape - CampaignClicker.UIWindow.MobileUIHeightManager.CurrentLerpMultiplier);
					this.MaximumDragLandscape = 100F;
				}
			}
			// With dragging off, the range collapses to zero.
			if ((this.AllowTheDrag == false))
			{
				this.MaximumDragLandscape = 0F;
			}
			// A rotation this frame always returns the page to the top.
			if ((GalvoVio.Orientation.RotationFlippedThisFrame == true))
			{
				this.CurrentDragOffset = Microsoft.Xna.Framework.Vector2.Zero;
			}
		}
	}
}
