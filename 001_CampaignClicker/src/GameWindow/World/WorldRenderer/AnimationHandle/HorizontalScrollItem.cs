/*
 * Moves a world piece horizontally across the view at intervals, reading a speed range, a pause
 * range and a direction from a comma-separated string. After a random pause it snaps the offset to
 * one edge, picks a random speed toward the opposite edge, and moves until it passes that edge. It
 * then clamps the offset there and starts a new pause. A "#" string or a tiled piece leaves it
 * inactive with a zero offset.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
	internal class HorizontalScrollItem
	{
		private bool Active;
		private float XSpeedMin;
		private float XSpeedMax;
		private float TimeGapMin;
		private float TimeGapMax;
		public Vector2 Offset;
		private float MovemTollerance;
		private float DelayTime;
		private bool IsMoving;
		private float Speed;
		private DirectionMod direction;


		public HorizontalScrollItem(string VerticalScroll,WorldPiece worldpiece)
		{
			if(VerticalScroll == "#")
			{
				Active = false; 
				Offset = Vector2.Zero;
				return;
			}

			if(worldpiece.IsTiled)
			{
				Active = false; 
				Offset = Vector2.Zero;
				return;
			}

			// The edge distance is 512 plus the scaled origin X, with that margin doubled when
			// mirrored, then divided by ZDepth_Inverted. Example: origin 100, scale 1, not
			// mirrored, ZDepth_Inverted 0.5 gives (512+100)*2 = 1224.
			float MarginPlus = Math.Abs(worldpiece.DrawOrigin.X * worldpiece.scale);
			if(worldpiece.IsMirrorred)
			{
				MarginPlus *= 2;
			}
			MovemTollerance = 512 + MarginPlus;

			MovemTollerance *= (1 / worldpiece.ZDepth_Inverted);

			Active = true;
			string Number = "";
			int Index = 0;

			// Spaces are skipped, and a value is stored only when a comma follows it, so the fifth
			// value needs a trailing comma. For example, "100,200,10,30,1," gives a speed of 100
			// to 200 and pauses of 1.0 to 3.0 s. Values past the fifth are discarded, and an empty
			// field between commas makes Convert.ToInt32 throw.
			for(int i = 0; i < VerticalScroll.Length; i++)
			{
				if(VerticalScroll[i] != ' ')
				{
					if(VerticalScroll[i] == ',')
					{ 
						if (Index == 0){XSpeedMin = Convert.ToInt32(Number);}
						else if (Index == 1){XSpeedMax = Convert.ToInt32(Number);}
						else if (Index == 2){TimeGapMin = Convert.ToInt32(Number);TimeGapMin *= 0.1f;}
						else if (Index == 3){TimeGapMax = Convert.ToInt32(Number);TimeGapMax *= 0.1f;}
						else if (Index == 4){direction = (DirectionMod)Convert.ToInt32(Number);}
						Number = "";
						Index++;
					}
					else
					{
						Number += VerticalScroll[i];
					}
				}
			}

			SetEdgePosition();

			DelayTime = MathStuff.getRandomFloat(TimeGapMin, TimeGapMax, Game1.Rnd);
			IsMoving = false;
		}

		private void SetEdgePosition()
		{
			// Random picks either side. Right starts on the left (negative) edge, so the piece
			// then moves right. Any other value starts on the right edge.
			int ChosenDirection = 0; //0-right,1-left

			if (direction == DirectionMod.Random)
			{
				ChosenDirection = Game1.Rnd.Next(0, 2);
			}
			else if(direction == DirectionMod.Right)
			{
				ChosenDirection = 1;
			}

			if(ChosenDirection == 0)
			{
				Offset = new Vector2(MovemTollerance, 0);
			}
			else
			{
				Offset.X = -MovemTollerance;
			}
		}
		

		public void UpdateVerticalScrollItem(float DeltaTime)
		{
			if (Active)
			{
				if (IsMoving == false)
				{
					DelayTime -= DeltaTime;
					if (DelayTime < 0)
					{
						SetEdgePosition();
						IsMoving = true;

						Speed = MathStuff.getRandomFloat(XSpeedMin, XSpeedMax, Game1.Rnd);
						
						// Starting from the right edge means travelling left, so the speed is
						// negated.
						if(Offset.X > 0)
						{
							Speed = -Speed;
						}
					}
				}
				else
				{
					Offset.X += Speed * DeltaTime;

					if (Speed > 0 && Offset.X > MovemTollerance)
					{
						IsMoving = false;
						Offset.X = MovemTollerance;
						DelayTime = MathStuff.getRandomFloat(TimeGapMin, TimeGapMax, Game1.Rnd);
					}
					else if (Speed < 0 && Offset.X < -MovemTollerance)
					{
						IsMoving = false;
						Offset.X = -MovemTollerance;
						DelayTime = MathStuff.getRandomFloat(TimeGapMin, TimeGapMax, Game1.Rnd);
					}
				}
			}
		}
	}
}
