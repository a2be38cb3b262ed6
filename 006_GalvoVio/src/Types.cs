/*
 * Gathers small shared types across several namespaces: callback delegate signatures, a list of
 * external link targets, an integer pair, and enums for curve shapes, lerp status, screen
 * transitions, jumping and languages.
 */
using System;

namespace GalvoVio
{
	/// <summary>
	/// Holds only nested delegate types; each callback gets an error string, and the date-time one
	/// also gets a DateTime.
	/// </summary>
	public class MyDelegates
	{
		public delegate void CheckInternetConnectivityCallback(string error);
		public delegate void WWWDateTimeCallback(string error, DateTime dateTime);
	}

	/// <summary>
	/// Members are numbered from 0 in the order listed, so inserting a member shifts the value of
	/// every member after it.
	/// </summary>
	public enum ExternalLinks
	{
		AldezoWebsite,
		AldezoFacebook,
		AldezoFacebookInNativeApp,
		HiraganaPixelParty,
		Nuclien,
		NuclienRush,
		SpaceLift,
		TinyDiceDungeon,
		DiceDungonDownLoad,
		TheLastVikings,
		LastVikingDownload,
		AtomicTestPilot,
		MonstersRule,
		CampaignClicker,
		RateGame
	}

	/// <summary>
	/// A mutable pair of ints with public fields; default(Vector2Int) is (0, 0).
	/// </summary>
	public struct Vector2Int
	{
		public int X;
		public int Y;

		public Vector2Int(int x, int y)
		{
			X = x;
			Y = y;
		}
	}

	public enum SinCurveType { Linear_NoCurve, EaseIn, EaseOut, EaseInAndOut, Special_ZeroOneZero }
}

namespace GalvoVio.Lerp
{
	/// <summary>
	/// DELAYED is the first member, so a status left at its default value is DELAYED.
	/// </summary>
	public enum POPLERPER_STATUS { DELAYED, LERPING_TOWARD_PEAK, REACHED_PEAK_THIS_FRAME, REACHED_PEAK_THIS_ITERATION, REACHED_END_THIS_FRAME, COMPLETED }

	public enum CurveTypeForSinLerp { EaseIn, EaseOut, EaseInAndOut_Smooth }

	public enum ScreenTransitionLerpType { None, FromNearest, FromHearestVerticalEdges, FromNearestSide, FromLeft, FromRight, FromTop, FromBottom }
}

namespace GalvoVio.Objects
{
	public enum JumpingState { ApproachingJumpLocation, Jumping, JumpComplete }
}

namespace GalvoVio.Localization
{
	//in the order of SystemLanguage.LanguageToString
	public enum Language { English, German, Spanish, Portuguese, French, Italian, Russian }
}

//named by the engine's files in using lines only
namespace GalvoVio.Ads { }
namespace UserInterface_ButtonWithDynamicTextSize { }

//named by the game's files in using lines only (it is why GalvoVio.Game1 names its base Microsoft.Xna.Framework.Game in full)
namespace GalvoVio.Game { internal static class NamespaceMarker { } }
namespace GalvoVio.Animation { internal static class NamespaceMarker { } }
namespace GalvoVio.Graphics { internal static class NamespaceMarker { } }
namespace GalvoVio.Audio { internal static class NamespaceMarker { } }
namespace GalvoVio.GarageBand.Ripped { internal static class NamespaceMarker { } }
