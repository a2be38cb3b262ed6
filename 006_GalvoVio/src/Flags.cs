using System;
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using UserInterface_ButtonWithDynamicTextSize;

namespace GalvoVio
{
	public class Flags
	{
		public static bool BlockOrientationChange = false;
		public static bool Platform_DualScreen = false;
		public static bool PlatformIs3DS = false;
		public static bool PlatformIsHalf_NativeSplitScreen = false;
		public static bool PlatformIsWiiU = false;
		public static bool PlatformIsWindows = false;
		public static bool PlatformIsAndroid = false;
		public static bool PlatformIsSteam = false;
		public static bool PlatformIsIOS = false;

		public static bool PlatformIsDefaultPortrait = true;

		public static int WindowsScreenResZoom_For3DS = 1;

		public static void SetPlatformOrientationForReferenceScreenRes(bool IsPortrait)
		{
			PlatformIsDefaultPortrait = IsPortrait;
			Galvovio.ReferenceScreenRes = new Vector2(1024f, 768f);
		}

		internal static void SetPlatform()
		{
			PlatformIsAndroid = true;
		}
	}
}
