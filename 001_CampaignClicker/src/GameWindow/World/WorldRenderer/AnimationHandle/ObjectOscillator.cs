/*
 * Produces a wobble offset for a world piece from a dual sine oscillator. Its four parameters are
 * read from a string as min/max pairs. With "#" the offset stays zero.
 */
using System;
using CampaignClicker.GameWindow.World.WorldData;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
	internal class ObjectOscillator
	{
		private DualSinOscillator sinoscillator;
		public Vector2 Offset;
		private bool UsingSinOscillator;

		public ObjectOscillator(EntryExitAnimationData animationdata_ref)
		{
			Offset = Vector2.Zero;
			
			if (animationdata_ref.Oscillator == "#")
			{
				UsingSinOscillator = false;
			}
			else
			{
				UsingSinOscillator = true;
				SetUpSinOascillator(animationdata_ref.Oscillator);
			}
		}

		/// <summary>
		/// Up to eight comma-terminated values, in tenths, form four ranges. Each parameter takes
		/// the first value of its pair, then a random number between that and the second. For
		/// example, "10,20,5,5," gives Point1 between 1.0 and 2.0 and Point2 0.5. Parameters with
		/// no values stay 1, an unpaired value is used as is, and extra values are ignored.
		/// </summary>
		private void SetUpSinOascillator(string OscillatorString)
		{
			float Point1 = 1;
			float Point2 = 1;
			float Point3 = 1;
			float Point4 = 1;

			string Number = "";
			int Index = 0;

			for (int i = 0; i < OscillatorString.Length; i++)
			{
				if(OscillatorString[i] != ' ')
				{ 
					if (OscillatorString[i] == ',')
					{
						float NewData = 0.1f * Convert.ToInt32(Number);

						switch (Index)
						{
							case 0:Point1 = NewData;break;
							case 1:Point1 = MathStuff.getRandomFloat(Point1, NewData, Game1.Rnd);break;

							case 2:Point2 = NewData;break;
							case 3:Point2 = MathStuff.getRandomFloat(Point2, NewData, Game1.Rnd);break;

							case 4:Point3 = NewData;break;
							case 5:Point3 = MathStuff.getRandomFloat(Point3, NewData, Game1.Rnd);break;
							
							case 6:Point4 = NewData;break;
							case 7:Point4 = MathStuff.getRandomFloat(Point4, NewData, Game1.Rnd);break;

							default:break;
						}
						Index++;
						Number = "";
					}
					else
					{ 
						Number += OscillatorString[i];
					}
				}
			}

			sinoscillator = new DualSinOscillator(Point1,Point2,Point3,Point4);
		}

		

		public void UpdateObjectOscillator(float DeltaTime)
		{
			if (UsingSinOscillator)
			{
				sinoscillator.UpdateDualSinOscillator(DeltaTime);
				// The offset is copied from the oscillator on each update, so it keeps its last
				// value if updates stop.
				Offset = sinoscillator.CurrentOffset;
			}
		}
	}
}
