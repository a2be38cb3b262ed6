/*
 * Static switches read across the game to choose platform behaviour, save handling and debug
 * shortcuts.
 */
namespace CampaignClicker
{
    // Build settings of the game: this is the Android (mobile) build.
    class FlagSettings
    {
        /// <summary>
        /// False, so AdvertisingPlayer sends the player to the PC advert state only when they hold
        /// endless tokens; otherwise it shows mobile adverts.
        /// </summary>
        internal static bool IsSteamVersion = false;
        internal static bool PlatformIsDualScreen = false;
        internal static float TextSizeMultiplierForLandscapePlatforms = 1f;

        internal static bool SaveGame = true;
        internal static bool LoadSave = true;
        internal static bool SaveIsEncrypted = true;

        internal static bool UseLowResScreen = false;
        internal static bool UsePixelArtIntro = false;
        internal static bool UseShareIcon = true;
        internal static bool UseEagleIAP = true;
        internal static bool UeTouchNotReleaseTouchForClicks = false;
        internal static bool LongAdvertGaps = false;
        internal static bool DisableTwitterSoTheThingDoesntCrash = false;
        internal static bool BlockConnectingToFaceBookOniOS = false;

        //Debug switches
        internal static bool AllJobsAreCliamableAtAnyTime = false;
        internal static bool AllowMapView = true;
        internal static bool BlockAutoGenerateCurrency = false;
        internal static bool BlockGlobalBarsTutorial = false;
        internal static bool BlockProgressBar = false;
        internal static bool QuickTutorialMode = false;
        internal static bool SetSpecialOfersAsAlwaysThere = false;
    }
}
