/*
 * Animates one object's scale over time. After a random delay, it either grows the scale
 * multiplier from 0 to 1 (spawn) or shrinks it from 1 to 0, and it reports the frame on which it
 * finishes. The counter passed by reference staggers the delays of objects created one after
 * another.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.GameWindow.World.WorldEvents.AscensionAnimation;
using CampaignClicker.GameWindow.World.AscensionControl;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
	internal class AscensionEffectManager
	{
		private float Delay;
		public float ScaleMultiplier;
		private bool IsSpawn;
		
		/// <summary>
		/// Each construction increments Cntr, which raises the upper delay bound by 0.5 s per
		/// object, up to 5 s. For example, the third object gets a delay between 0.5 and 1.5 s.
		/// </summary>
		public AscensionEffectManager(ref int Cntr,bool IsForSpawnFromAscend = false)
		{
			Cntr++;
			float max = (float)Math.Min ((double)((float)Cntr * 0.50f), 5);
			Delay = MathStuff.getRandomFloat(0.50f, max, Game1.Rnd);
			
			ScaleMultiplier = 1;
			IsSpawn = IsForSpawnFromAscend;
			
			if(IsSpawn)
			{
				ScaleMultiplier = 0;
			}

		}

		/// <summary>
		/// Returns true only on the frame the multiplier reaches its end value. After that the
		/// outer condition fails, so every later call does nothing and returns false. At 6 per
		/// second, the change takes about 1/6 s once the delay has run out.
		/// </summary>
		public bool UpdateAscensionEffectManager(float DeltaTime)
		{
			bool returnvalue = false;

			if ((IsSpawn && ScaleMultiplier < 1) || (IsSpawn == false && ScaleMultiplier > 0))
			{
				if (Delay > 0)
				{
					Delay -= DeltaTime;
				}
				else
				{
					if (IsSpawn)
					{
						ScaleMultiplier += DeltaTime * 6;
						if (ScaleMultiplier >= 1)
						{
							ScaleMultiplier = 1;
							returnvalue = true;
						}
					}
					else
					{
						ScaleMultiplier -= DeltaTime * 6;
						if (ScaleMultiplier <= 0)
						{
							ScaleMultiplier = 0;
							returnvalue = true;
						}
					}

					ScaleMultiplier = MathHelper.Clamp(ScaleMultiplier, 0, 1);
				}
			}

			return returnvalue;
		}

	}
}
