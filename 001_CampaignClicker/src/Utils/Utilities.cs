/*
 * Small helpers: a colour object that only advances its colour changes, a line height factor of
 * 0.9 in landscape and 0.8 in portrait, and a screen setup that runs full screen and allows only
 * portrait and upside-down portrait.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;


namespace CampaignClicker.Utils
{
	class CLSColour : GameObject
	{
		public void UpdateCLSColour(float DeltaTime)
		{
			UpdateColours(DeltaTime);
		}
	}
	class LineHeightMod
	{
		internal static float GetLineHeightModifier()
		{
			if (Orientation.IsLandscape)
			{
				return 0.9f;
			}
			return 0.8f;
		}
	}
	class ScreenRes
	{
		internal static void initializeScreenRes(GraphicsDeviceManager graphics)
		{
			Flags.SetPlatformOrientationForReferenceScreenRes(false);
			graphics.IsFullScreen = true;
			graphics.SupportedOrientations = Microsoft.Xna.Framework.DisplayOrientation.Portrait | Microsoft.Xna.Framework.DisplayOrientation.PortraitDown;
		}
	}
}
