using System;
using System.Linq;
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace GalvoVio
{
	public static class CameraShake
	{
		static float Earthquakemultiplier;
		static float EarthQuakeXTime;
		static float EarthQuakeYTime;
		static float EarthQuakeXSpeed;
		static float EarthQuakeYSpeed;
		static float EarthQuakeXMultiplier;
		static float EarthQuakeYMultiplier;
		public static Vector2 CameraShakeOffset;
		static float OscillationSpeedMultiplier;

		public static float OscillateWithSin(float time, float speed)
		{
			float Value = 0;
			Value = (float)Math.Sin( (time * 2 * 3.14159f * speed));
			return Value;
		}

		static void StartCameraShake(ref float EarthQuakeTime, ref float EarthQuakeSPeed,ref float EarthQuakeMultiplier, Random Rnd)
		{
			EarthQuakeTime = (Rnd.Next(0, 100) / 100.0f);
			EarthQuakeSPeed = (Rnd.Next(800, 1200) / 100.0f);
		}

		public static void BeginCameraShake
			(
				Random Rnd, 
				float Scale = 1, 
				float LengthMultiplier = 1,
				bool Vertical = true,
				bool Lateral = true,
				float SpeedMultiplier = 1

			)
		{
			StartCameraShake(ref EarthQuakeXTime, ref EarthQuakeXSpeed,ref EarthQuakeXMultiplier, Rnd);
			StartCameraShake(ref EarthQuakeYTime, ref EarthQuakeYSpeed,ref EarthQuakeYMultiplier, Rnd);
			Earthquakemultiplier = (Rnd.Next(50, 100) / 100.0f);
			Earthquakemultiplier *= Scale;

			EarthQuakeXTime *= LengthMultiplier;
			EarthQuakeYTime *= LengthMultiplier;

			OscillationSpeedMultiplier = SpeedMultiplier;
		}

		public static void UpdateCameraShake(float DeltaTime)
		{
			if (Earthquakemultiplier > 0)
			{
				Earthquakemultiplier -= DeltaTime;
				Earthquakemultiplier = Math.Max(Earthquakemultiplier, 0);
				EarthQuakeXTime +=  DeltaTime * OscillationSpeedMultiplier;
				EarthQuakeYTime +=  DeltaTime * OscillationSpeedMultiplier;
				float x = OscillateWithSin(EarthQuakeXTime,EarthQuakeXSpeed);
				float y = OscillateWithSin(EarthQuakeYTime,EarthQuakeYSpeed);
				Vector2 Temp = new Vector2(x, y);
				Temp *= Earthquakemultiplier * (Game1.ScreenResolution.X / 100.0f);
				CameraShakeOffset = Temp;
			}

		}
	}
}
