/*
 * Shakes a piece using a dual sine oscillator with a random first parameter, and starts a camera
 * shake when created. After StopShake, the amplitude fades to zero over about a third of a second.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Objects;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
	internal class Shaker
	{
		DualSinOscillator oscillator;
		private float Multiplier;
		public Vector2 ShakerOffset;
		private bool IsStoping;

		public Shaker()
		{ 
			oscillator = new DualSinOscillator((Game1.Rnd.Next(20,50) * 0.40f), 1, 2, 0);
			Multiplier = 1;

			//CameraShake data
			CameraShake.BeginCameraShake(Game1.Rnd, 0.6f, 0.8f, true, true, 1f);
		}

		public void StopShake()
		{
			IsStoping = true;
		}

		/// <summary>
		/// Sets StillAnimating while any amplitude remains. The oscillator keeps running even at
		/// zero amplitude, so the offset is simply multiplied to zero.
		/// </summary>
		public void UpdateUpdateShaker(float DeltaTime,ref bool StillAnimating)
		{
			if (IsStoping)
			{
				Multiplier -= DeltaTime * 3;
				if (Multiplier < 0)
				{
					Multiplier = 0;
				}
			}
			
			oscillator.UpdateDualSinOscillator(DeltaTime);
			ShakerOffset = oscillator.CurrentOffset * Multiplier;

			if (Multiplier > 0)
			{
				StillAnimating = true;
			}
		}
	}
}
