namespace GalvoVio
{
	class FlagSettings
	{
		internal static bool UseLocalTime_NotServer = true;
	}
}
