/*
 * Reveals or hides a world piece vertically over a fixed time by changing the height of its source
 * rectangle and shifting either its draw origin or the rectangle's top. The constructor saves the
 * original rectangle and origin, and for the two enter types collapses the height to zero so the
 * first draw shows nothing. Each update scales the height by elapsed time over total time. On
 * completion, enter types restore the saved rectangle and origin, while the sink exit leaves the
 * piece as the last frame set it.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.GameWindow.World.WorldData;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
	internal class GrowthHandler
	{
		private Vector2 OriginalDrawOrigin;
		private Rectangle OriginalRectangle;
		private float GrowthTimer;
		private float OriginalTimerForCrop;
		private CropEntryType croptype;
		private bool IsComplete;

		public GrowthHandler(WorldPiece piece,CropEntryType _croptype,float TimeForCrop)
		{
			OriginalDrawOrigin = piece.DrawOrigin;
			GrowthTimer = 0; 
			OriginalTimerForCrop = TimeForCrop;
			OriginalRectangle = piece.DrawRect;
			croptype = _croptype;


			//We set the rect and origin here to enable an instant render of something that isant Grown;
			if(croptype == CropEntryType.Enter_verticalGrowBottomUp)
			{
				piece.DrawOrigin.Y = OriginalDrawOrigin.Y - OriginalRectangle.Height;
				piece.DrawRect.Height = 0;
			}

			if(croptype == CropEntryType.Enter_verticalGrowTopDown)
			{
				piece.DrawRect.Height = 0;
				piece.DrawRect.Y += (piece.DrawRect.Height); // The line above makes it '0'.
			}

			IsComplete = false;
		}

		/// <summary>
		/// Returns true exactly once, on the frame the timer reaches the crop time. From then on
		/// the timer no longer advances, so later calls change nothing.
		/// </summary>
		public bool UpdateGrowthHandler(float DeltaTime, WorldPiece piece,ref bool IsStillAnimating)
		{
			bool returnvalue = false;

			if (GrowthTimer < OriginalTimerForCrop)
			{
				GrowthTimer += DeltaTime;

				if (GrowthTimer >= OriginalTimerForCrop)
				{
					//trigger complete but dont end the window
					if (croptype == CropEntryType.Exit_Sink)
					{
						if (!IsComplete)
						{
							IsComplete = true;
							returnvalue = true;
						}
					}
					else
					{ 
						piece.DrawRect = OriginalRectangle;

						if (!IsComplete)
						{
							IsComplete = true;

							returnvalue = true;
						}

						piece.DrawOrigin = OriginalDrawOrigin;
					}
				}
				else
				{
					IsStillAnimating = true;

					if (croptype == CropEntryType.Enter_verticalGrowBottomUp || croptype == CropEntryType.Enter_verticalGrowTopDown || croptype == CropEntryType.Exit_Sink)
					{
						// Grow types resize only when the new integer height is larger than the
						// current one, so their height never drops back, while sink resizes every
						// frame. Example: height 64, crop time 2 s, timer 0.5 s gives 16 when
						// growing and 48 when sinking.
						if ((int)((GrowthTimer / OriginalTimerForCrop) * OriginalRectangle.Height) > piece.DrawRect.Height || croptype == CropEntryType.Exit_Sink)
						{
							int NewHeight = (int)((GrowthTimer / OriginalTimerForCrop) * OriginalRectangle.Height);

							if (croptype == CropEntryType.Exit_Sink)
							{
								NewHeight = (int)((1f - (GrowthTimer / OriginalTimerForCrop)) * OriginalRectangle.Height);
							}


							if (croptype == CropEntryType.Enter_verticalGrowBottomUp || croptype == CropEntryType.Exit_Sink)
							{
								// Bottom-up and sink offset the origin by the hidden part of the
								// height (full height minus visible height), so the origin tracks
								// how much of the rectangle is cut off.
								piece.DrawOrigin.Y = OriginalDrawOrigin.Y - OriginalRectangle.Height;
								piece.DrawOrigin.Y += NewHeight;
							}
							else
							{
								// Top-down moves the rectangle's top down, so only the bottom
								// NewHeight rows of the source are sampled.
								piece.DrawRect.Y = OriginalRectangle.Y + OriginalRectangle.Height - NewHeight;
							}

							piece.DrawRect.Height = NewHeight;

							if (piece.DrawRect.Height > OriginalRectangle.Height)
							{
								piece.DrawRect.Height = OriginalRectangle.Height;
							}

						}
					}
				}
			}

			return returnvalue;
		}
	}
}
