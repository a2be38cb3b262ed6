/*
 * Plays an idle sprite-strip animation and an optional alpha pulse for a world piece, both
 * configured from animation data strings. Frames lie side by side in the sheet, one pixel apart,
 * starting from the piece's rectangle at construction time. After each full cycle, a new random
 * frame time and pause are chosen. FlipOverToExit restores the first frame's rectangle.
 */
using System;
using CampaignClicker.GameWindow.World.WorldData;
using GalvoVio;
using Microsoft.Xna.Framework;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
	internal class IdleHandler
	{
		public bool IsActive;

		private float FrameRateMin;
		private float FrameRateMax;
		private float MinTenthsOfASaceBetweenIdles;
		private float MaxTenthsOfASaceBetweenIdles;

		public Rectangle BaseRect;
		private float FrameTimer;
		private float FrameRate;
		private int Frame;
		private int MaxFrames;
		private float LoopDelay;

		public float AlphaCycleSpeed;
		public float AlphsCycleMin;
		public float AlphaCycleMax;


		public IdleHandler(EntryExitAnimationData animationdata_ref,WorldPiece piece)
		{
			if (animationdata_ref.AlphaPulse_MinMaxTime == "#")
			{
				AlphaCycleMax = 1;
			}
			else
			{ 
				SetAlphaCysle(animationdata_ref.AlphaPulse_MinMaxTime);
			}

			IsActive = false;

			// With zero or fewer idle frames the handler stays inactive, but the alpha pulse still
			// runs in updates if it was configured.
			MaxFrames = Convert.ToInt32(animationdata_ref.IdleFrameCount);
			if (MaxFrames > 0)
			{
				
				FrameTimer = 0;
				BaseRect = new Rectangle(piece.DrawRect.X, piece.DrawRect.Y, piece.DrawRect.Width, piece.DrawRect.Height);

				// Frame times are given in hundredths of a second and pauses in tenths. For
				// example, 8 and 12 give frame times between 0.08 and 0.12 s.
				FrameRateMin = Convert.ToInt32(animationdata_ref.FrameRate_DivideByOneHundred);
				FrameRateMax = Convert.ToInt32(animationdata_ref.FrameRateMax);

				FrameRateMin *= 0.01f;
				FrameRateMax *= 0.01f;

				MinTenthsOfASaceBetweenIdles = Convert.ToInt32(animationdata_ref.MinTenthsOfASaceBetweenIdles);
				MinTenthsOfASaceBetweenIdles *= 0.1f;
				MaxTenthsOfASaceBetweenIdles = Convert.ToInt32(animationdata_ref.MaxTenthsOfASaceBetweenIdles);
				MaxTenthsOfASaceBetweenIdles *= 0.1f;

				SetFrameRate();
				SetLoopDelay();
				IsActive = true;
			}
		}

		

		private void SetFrameRate()
		{
			FrameRate = MathStuff.getRandomFloat(FrameRateMin, FrameRateMax, Game1.Rnd);
		}


		/// <summary>
		/// Parses "min,max,speed," in tenths, and the last value needs a trailing comma. For
		/// example, "3,10,5," gives alpha 0.3 to 1.0 at speed 0.5.
		/// </summary>
		private void SetAlphaCysle(string AlphaPulse_MinMaxTime)
		{
			string Number = "";
			int Index = 0;
			for (int i = 0; i < AlphaPulse_MinMaxTime.Length; i++)
			{
				if (AlphaPulse_MinMaxTime[i] == ',')
				{
					if (Index == 0)
					{
						AlphsCycleMin = Convert.ToInt32(Number);
						AlphsCycleMin *= 0.1f;
					}
					else if (Index == 1)
					{
						AlphaCycleMax = Convert.ToInt32(Number);
						AlphaCycleMax *= 0.1f;
					}
					else if (Index == 2)
					{
						AlphaCycleSpeed = Convert.ToInt32(Number);
						AlphaCycleSpeed *= 0.1f;
					}

					Number = "";
					Index++;
				}
				else
				{
					if(AlphaPulse_MinMaxTime[i] != ' ')
					{
						Number += AlphaPulse_MinMaxTime[i];
					}
				}
			}
		}

		private void SetLoopDelay()
		{
			// When the maximum is zero, LoopDelay keeps its old value (zero at construction, or at
			// or below zero after counting down), so idles repeat with no pause.
			if (MaxTenthsOfASaceBetweenIdles > 0)
			{
				LoopDelay = MathStuff.getRandomFloat(MinTenthsOfASaceBetweenIdles, MaxTenthsOfASaceBetweenIdles, Game1.Rnd);
			}
		}


		public void FlipOverToExit(WorldPiece worldpiece)
		{
			if (IsActive)
			{
				worldpiece.DrawRect = BaseRect;
			}
		}


		public void UpdateIdleHandler(float DeltaTime,WorldPiece worldpiece,bool DoNotStartNewIdle = false)
		{
			if (IsActive)
			{
				// DoNotStartNewIdle freezes the pause countdown, but a cycle that has already
				// started (delay at or below zero) keeps playing.
				if (LoopDelay > 0 && DoNotStartNewIdle == false)
				{
					LoopDelay -= DeltaTime;
				}
				
				if(LoopDelay <= 0)
				{ 
					FrameTimer += DeltaTime;
					// Frame runs from 0 to MaxFrames inclusive, so MaxFrames+1 frames show.
					// Subtracting FrameRate carries leftover time into the next frame, and if more
					// than one frame's time has built up it is dropped rather than advancing again
					// next update. Example: width 32 at frame 2 shifts X by 66.
					if (FrameTimer > FrameRate)
					{
						Frame++;

						if (Frame > MaxFrames)
						{
							Frame = 0;
							SetFrameRate();
							SetLoopDelay();
						}

						FrameTimer -= FrameRate;

						//catch the edge to 0;
						if (FrameTimer > FrameRate)
						{
							FrameTimer = 0;
						}
					}
					
					worldpiece.DrawRect = BaseRect;
					worldpiece.DrawRect.X += (BaseRect.Width + 1) * Frame;
				}
			}

			if (AlphaCycleSpeed > 0)
			{
				worldpiece.AlphaCycle(AlphaCycleSpeed,AlphaCycleMax,AlphsCycleMin);
			}
		}
	}
}
