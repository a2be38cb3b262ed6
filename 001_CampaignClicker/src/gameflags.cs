/*
 * Holds the game's global switches as static fields, shared by UI, spawning, tutorial and debate
 * code. Tab buttons are changed through SetTabButton, which raises SetUpTabButtons_Enabled as a
 * rebuild request whenever a tab's state changes, and are read through get_IsTabeButtonEnabled.
 * After a save loads, SetGameFlagsAfterLoad turns on tabs and UI parts according to how many of
 * certain buildings the player owns. UpdateGameFlags steps a faction switch through Game1's screen
 * fade: it flips the viewed faction at full black and ends the switch when the fade back
 * completes.
 */
using System;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.UIWindow;
using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.GameWindow.TextPopUp;
using GalvoVio;
using Tabs = CampaignClicker.UIWindow.Tabs;
using BuildingData = CampaignClicker.UIWindow.Buildings.BuildingData;

namespace CampaignClicker
{
    class Gameflags
    {

        internal static bool UseIncrementalTweetTest = true;

        internal static bool UI_DebateButtonActive = false;
        internal static bool SkipDebateText = false;

        internal static bool DisableTwitterForSteam = false;
        internal static float UISizeMultiplier = 1;
        internal static float SayThisMultiplierForSteam=1;

        internal static bool HasMouseOver = false;
      
        internal static bool BlockCameos = true;
        internal static bool AllowBernieOnCandidateSelect = false;

        internal static bool AllowsTaps=false;
        internal static bool ShowSpecials=true;


        internal static bool MakeCharacterManagerNow = false;

        internal static bool StopCitizensFromSpawning = false;

        internal static Boolean ForceVallidateFaction_CheckDeactivateIfUsing = false;

        internal static bool CandidateSelectActive;

        internal static bool CandidateNewAnimationStarted = false;

        /// <summary>
        /// Outside this class the viewed faction can be read and set only through these two
        /// methods.
        /// </summary>
        internal static Faction GetCurrentlyOnScreenFaction() { return CurrentlyViewedFaction; }
        internal static void SetCurrentlyOnScreenFaction(Faction _faction) { CurrentlyViewedFaction = _faction; }

        /// <summary>
        /// Starting faction; UpdateGameFlags toggles between this value and the other faction it
        /// names.
        /// </summary>
        private static Faction CurrentlyViewedFaction = Faction.Democrat_Clinton_Left;
        internal static Faction PlayerSelectedFactionCandidate = Faction.None;

        internal static int BuyThisManyBuildings = 1;

        internal static bool CountersAreOnScreen = true;

        internal static bool BlockSwitchCandidates = false;


        /// <summary>
        /// Returns the sum of the two constants as ulong: 323000099 + 214900 = 323214999.
        /// </summary>
        internal static ulong GetPopulationOfAmerica()
        {
            long usaPop = 323000099u;
            ulong mekicoPop = 214900u;
            return (ulong)usaPop + mekicoPop;
        }

        internal static bool ForceRestHorizon = false;

        internal static bool DisableAudienceSPeech = false;
        internal static bool BlockAdvertising=true;
        internal static bool AllowBalloonSpawn = false;
        internal static bool ForceSpawnAdvert = false;
        internal static bool SomethingNewWasJustAddedToTheWorld = false;
        internal static bool BlockPresidentialQuotes = false;

        internal static bool ShowingDebate = false;
        internal static int DebateIndex = 0;
       

        internal static bool FlashingVPS = false;

        /// <summary>
        /// Five of the six tab states are private, so changes to them go through SetTabButton.
        /// UpgradesTabButton_Enabled is internal and can also be set directly, which does not raise
        /// SetUpTabButtons_Enabled.
        /// </summary>
        private static bool BuyBuildingTabButton_Enabled = false;
        private static bool OptionsTabButton_Enabled = false;
        
        internal static bool UpgradesTabButton_Enabled=false;
        private static bool GolbalStatsTabButton_Enabled=false;
        private static bool TrophiesTabButton_Enabled=false;
        private static bool AscendLandslide_Enabled=false;

        /// <summary>
        /// Rebuild request for the tab buttons. It starts true and is raised by SetTabButton and by
        /// main game setup in GameStateManager.
        /// </summary>
        internal static bool SetUpTabButtons_Enabled = true;

        internal static bool ShowingArrowOnTab = false;
        internal static Tabs.TABTYPE tabtoshowremindertapOver = Tabs.TABTYPE.None;

        /// <summary>
        /// Writes one tab's state and raises SetUpTabButtons_Enabled only if the value changed, so
        /// repeating the same call does nothing. TABTYPE values without a case are ignored. When
        /// IsSteamVersion is set, the flag is raised on every call, changed or not.
        /// </summary>
        internal static void SetTabButton(Tabs.TABTYPE tabtype, bool Enable)
        {

            switch (tabtype)
            {
                case Tabs.TABTYPE.Buildings: if (BuyBuildingTabButton_Enabled != Enable) { BuyBuildingTabButton_Enabled = Enable; SetUpTabButtons_Enabled = true; } break;
                case Tabs.TABTYPE.Options: 
                    if (OptionsTabButton_Enabled != Enable) { OptionsTabButton_Enabled = Enable; SetUpTabButtons_Enabled = true; } break;
                case Tabs.TABTYPE.Upgrades:
                    if (UpgradesTabButton_Enabled != Enable) { UpgradesTabButton_Enabled = Enable; SetUpTabButtons_Enabled = true; } break;
                    
                case Tabs.TABTYPE.GlobalVotes_MultiplayerStatus:
                    if (GolbalStatsTabButton_Enabled != Enable) { GolbalStatsTabButton_Enabled = Enable; SetUpTabButtons_Enabled = true; } break;
                case Tabs.TABTYPE.Trophies:
                    if (TrophiesTabButton_Enabled != Enable) { TrophiesTabButton_Enabled = Enable; SetUpTabButtons_Enabled = true; } break;
                case Tabs.TABTYPE.Ascend_DoLandslide:
                    if (AscendLandslide_Enabled != Enable) { AscendLandslide_Enabled = Enable; SetUpTabButtons_Enabled = true; } break;
            }

            if (FlagSettings.IsSteamVersion)
            {
                SetUpTabButtons_Enabled = true;
            }
        }

        /// <summary>
        /// Any TABTYPE without a case, such as None, reports as enabled.
        /// </summary>
        internal static Boolean get_IsTabeButtonEnabled(Tabs.TABTYPE tabtype)
        {
            switch (tabtype)
            {
                case Tabs.TABTYPE.Buildings: return BuyBuildingTabButton_Enabled;
                case Tabs.TABTYPE.Options: return OptionsTabButton_Enabled;
                case Tabs.TABTYPE.Upgrades:
                    return UpgradesTabButton_Enabled;
                    
                case Tabs.TABTYPE.GlobalVotes_MultiplayerStatus:
                    return GolbalStatsTabButton_Enabled;
                case Tabs.TABTYPE.Trophies:
                    return TrophiesTabButton_Enabled;
                case Tabs.TABTYPE.Ascend_DoLandslide:
                    return AscendLandslide_Enabled;
            }

            return true;
        }

        internal static bool UI_LandslideProgressIsActive = false;
        internal static bool UI_PremiumGoldIsActive = false;
        internal static bool UI_TimeRemainingIsActive = false;
        internal static bool UI_VotesCollectedIsActive = false;
      
        internal static bool UI_VotesCollected_VPS_IsActive = false;
       
        internal static bool UI_Boost_IsActive = false;


        internal static Boolean GlobalVotesTutorialDone = false;

        internal static Boolean PremiumCurrencyTutorialDone = false;

        internal static Boolean RevealTrophiesTutorialDone = false;

        internal static Boolean SwapFactionButtonIsActive = false;

        internal static Boolean IsSwitchingFaction = false;
        internal static Boolean SwitchWorldFactionNow = false;

        internal static bool DayIsCompleteTryingToShowResults = false;

        internal static bool PlayerJustEarnedLandSlide = false;

        internal static bool newCharacterJustUnlocked = false;
        internal static bool ForceResetOnSCreenCandidateNow = false;
        internal static bool CharacterSelectJustHappened_SwitchTicks = false;
        internal static bool UpdateMultiplierStuff = false;

        internal static bool LoadCorruption = false;

        /// <summary>
        /// Clears generation blocking, the day-complete flag and the active popup. This stops the
        /// time-up popup, which GameStateManager raises from DayIsCompleteTryingToShowResults, from
        /// carrying into the ascension.
        /// </summary>
        internal static void SetUpOnAscend(Player player)
        {
            player.livestats.BlockGeneration = false;
            DayIsCompleteTryingToShowResults = false;
            TextPopUpManager.SetPopUpIsActive(false);
        }
        /// <summary>
        /// Rebuilds unlock state from building counts after a load. Apart from ShowSpecials it only
        /// switches things on, so anything already enabled stays enabled.
        /// </summary>
        internal static void SetGameFlagsAfterLoad(Player player)
        {
            //ALL FLYER SHIT

            int num = player.buildingstatuses.GetNumberBuilt(BuildingData.BuildingType.FlyerPrinting_CC);

            int daysCompleted = (player.stats.GetDaysCompleted(true));
            // The Buildings and Options tabs and the landslide and time UI open once a
            // FlyerPrinting_CC is built, or on a fresh save with zero days done and none built. A
            // save with days completed but zero built gets none of them. The Upgrades tab needs
            // two.
            if (num >= 1 || (daysCompleted == 0 && num == 0))
            {
                SetTabButton(Tabs.TABTYPE.Buildings, true);

                UI_LandslideProgressIsActive = true;
                UI_TimeRemainingIsActive = true;

                SetTabButton(Tabs.TABTYPE.Options, true);

                if (num >= 2)
                {
                    SetTabButton(Tabs.TABTYPE.Upgrades, true);
                }
            }


            //ALL 500VOTE SHIT
            num = player.buildingstatuses.GetNumberBuilt(BuildingData.BuildingType.MerchandiseManufacture_CC);
            // With no MerchandiseManufacture_CC, specials are hidden. One unlocks specials,
            // adverts, the ascend tab, the premium gold UI and the debate button, and two also
            // unlock Trophies.
            if (num == 0)
            {
                ShowSpecials = false;
            }
            if (num >= 1)
            {
                PremiumCurrencyTutorialDone = true;
                ShowSpecials = true;
                BlockAdvertising = false;

                SetTabButton(Tabs.TABTYPE.Ascend_DoLandslide, true);

                UI_PremiumGoldIsActive = true;
                UI_DebateButtonActive = true;

            }

            if (num >= 2)
            {
                SetTabButton(Tabs.TABTYPE.Trophies, true);
            }

            //ALL GLOBAL VOTE SHIT
            num = player.buildingstatuses.GetNumberBuilt(BuildingData.BuildingType.BillboardAdvertising_CC);
            // One BillboardAdvertising_CC marks the global votes tutorial done and enables that
            // tab.
            if (num >= 1)
            {
                GlobalVotesTutorialDone = true;
                SetTabButton(Tabs.TABTYPE.GlobalVotes_MultiplayerStatus, true);
            }

            //ALL ALT FACTION SHIT
            num = player.buildingstatuses.GetNumberBuilt(BuildingData.BuildingType.GrassRootsCampaigners_CC);

            // Set for every loaded save, as is SwapFactionButtonIsActive below. An enum's
            // GetHashCode returns its underlying integer value, which serves here as the array
            // index.
            player.stats.statsFlags[BuildingStats.StatsFlags.ShowGrassCounter_Bool.GetHashCode()] = true;

            SwapFactionButtonIsActive = true;


        }


        /// <summary>
        /// SwitchWorldFactionNow is cleared on entry, so it is true only after the call in which
        /// the fade reached full black.
        /// </summary>
        internal static void UpdateGameFlags(Player player)
        {
            SwitchWorldFactionNow = false;

            // During a switch every touch is emptied and the next tap release cancelled, so taps
            // made during the fade do nothing.
            if (IsSwitchingFaction)
            {
                player.EmptyTouchInput(true);
                player.player.touchinput.CancelNextTapRelease = true;

                // At full black the viewed faction flips: the first faction becomes the second,
                // and any other value becomes the first. Returning here leaves IsSwitchingFaction
                // set until a later call sees FadeFromBlackComplete.
                if (Game1.screenfade.FadeToBlackComplete)
                {
                    if (CurrentlyViewedFaction == Faction.Democrat_Clinton_Left)
                    {
                        CurrentlyViewedFaction = Faction.Republican_Trump_Right;
                    }
                    else
                    {
                        CurrentlyViewedFaction = Faction.Democrat_Clinton_Left;
                    }
                    SwitchWorldFactionNow = true;
                    return;
                }
                if (Game1.screenfade.FadeFromBlackComplete)
                {
                    IsSwitchingFaction = false;
                }
            }
        }
    }
}
