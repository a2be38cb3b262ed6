/*
 * Sequences the game's tutorial cut scenes and keeps global UI flags in step with them.
 * CutSceneActive and currentcutscene are static, so other code can read them; CutSceneController
 * reads currentcutscene. A new play starts with the intro, and a first-day player then goes
 * through the tap tutorial and the bird scene. PurchasedBuilding counts purchases in a session and
 * queues info-character scenes into a static list. UpdateCutSceneManager starts the queued scenes
 * one at a time, only while no scene is running, after a short hold-off and when the world scale
 * is 1. Draw and PostDraw dispatch to whichever scene object is current.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio.Manager;
using GalvoVio.Objects;
using GalvoVio.Extensions;
using GalvoVio.ImageDrawing;
using static GalvoVio.Text.Measure_String;
using GalvoVio.Text;
using GalvoVio.Border;
using GalvoVio.Audio;
using CampaignClicker.UIWindow;
using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.Localization;
using CampaignClicker.GameWindow.Fonts;
using GalvoVio.BasicDrawing;
using GalvoVio;
using NonStandardTouchInput;
using CampaignClicker.GameWindow.UI.Credits;
using CampaignClicker.Campaign_Day_Manager;
using CampaignClicker.GameWindow.Characters.King;
using CampaignClicker.UIWindow.OutsiderContainer;
using PixelCharacter;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters.SecretServiceGuy;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters.InformationGuy;
using BuildingData = CampaignClicker.UIWindow.Buildings.BuildingData;
using Tabs = CampaignClicker.UIWindow.Tabs;

namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters
{
    class CutSceneManager
    {
        /// <summary>
        /// Intro character, created only for a new play; the scene objects below are created when
        /// their phase begins.
        /// </summary>
        SecretServiceGuy.SecretServiceGuyManager secretserviceguy;
        TapTheScreen.TapTheScreenManager tapthescreenmanager;
        TwitterBird.TwitterBirdManager twitterbirdmanager;
        InformationGuyMaager informationguy;

        public static Boolean CutSceneActive;
        public static CampaignClicker.GameWindow.Characters.CutSceneCharacters.SecretServiceGuy.CampaignClickerCutSceneName currentcutscene;

        /// <summary>
        /// True while the info character is showing one of the queued scenes; update and draw use
        /// it to route every name other than the intro, tap and bird scenes.
        /// </summary>
        Boolean IsSHowingInfoGuy;

        /// <summary>
        /// Hold-off in seconds of DeltaTime before a queued scene may start; each queueing call
        /// sets it to 2.
        /// </summary>
        static float SpecialTimerForHoldingOffCutScenes;

        /// <summary>
        /// Returning players skip the intro and get the normal UI straight away; a new play starts
        /// the intro and keeps citizens from spawning until it ends.
        /// </summary>
        public CutSceneManager(Player player)
        {
            CutSceneActive = false;
            IsSHowingInfoGuy = false;

            // Coins gained by the last ascend are announced later through a popup that is stored
            // on the player's live stats.
            if (player.livestats.CoinsJustGotted > 0)
            {
                CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData _data = new CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData();
                _data.SetForPostAscendReveal();
                player.livestats.popuptoshowafterAscend = _data;
                player.livestats.ShowPopUpFromBAscend = true;
            }

            if (player.livestats.IsNewPlay_ShowIntro)
            {
                // First-day players have specials hidden until the premium currency scene or the
                // normal-play reset turns them back on.
                if (player.stats.GetDaysCompleted(true) == 0)
                {
                    Gameflags.ShowSpecials = false;
                }

                CutSceneActive = true;
                Gameflags.StopCitizensFromSpawning = true;
                currentcutscene = CampaignClickerCutSceneName.GameIntro_FirstPlay;

                secretserviceguy = new SecretServiceGuyManager(currentcutscene, player);
            }
            else
            {
                Gameflags.AllowsTaps = true;
                // The tap release that brought the player here is ignored so it is not counted as
                // a game tap.
                player.player.touchinput.CancelNextTapRelease = true;
                KingManager.BringOnKing = true;
                Gameflags.UI_VotesCollected_VPS_IsActive = true;
                Gameflags.UI_VotesCollectedIsActive = true;

                UnsetAllFlagsAndPlayAsNormal(player);
            }
        }

        /// <summary>
        /// FIFO queue of scenes waiting to start; only the head is examined, and it is removed only
        /// when it actually starts.
        /// </summary>
        static List<CampaignClickerCutSceneName> newcutscene_Forced = new List<CampaignClickerCutSceneName>();
        public static void ForceStartNewCutScene(CampaignClickerCutSceneName _newcutscene)
        {
            newcutscene_Forced.Add(_newcutscene);
        }

        /// <summary>
        /// Called on each building purchase; the session counter rises every time, but only the
        /// first unfinished step in the chain below acts. Example: the 2nd purchase enables the
        /// Upgrades tab, the 3rd does nothing, the 4th queues GlobalVotes, the 5th queues
        /// RevealOpponent.
        /// </summary>
        public static void PurchasedBuilding(BuildingData.BuildingType buildingtype, Player player)
        {
            player.livestats.BuildingPurchasedThisSession++;
            if (!Gameflags.UpgradesTabButton_Enabled)
            {
                if (player.livestats.BuildingPurchasedThisSession >= 2)
                {
                    // The arrow is pointed at the new tab only if no other tab arrow is already
                    // showing.
                    Gameflags.SetTabButton(Tabs.TABTYPE.Upgrades, true);

                    if (!Gameflags.ShowingArrowOnTab)
                    {
                        Gameflags.ShowingArrowOnTab = true;
                        Gameflags.tabtoshowremindertapOver = Tabs.TABTYPE.Upgrades;
                    }
                }
            }
            else
            {
                if (!Gameflags.GlobalVotesTutorialDone)
                {
                    // With the global bars tutorial blocked, the tab is enabled directly, the step
                    // is marked done and no scene is queued.
                    if (FlagSettings.BlockGlobalBarsTutorial)
                    {
                        Gameflags.SetTabButton(Tabs.TABTYPE.GlobalVotes_MultiplayerStatus, true);
                        Gameflags.GlobalVotesTutorialDone = true;
                        return;
                    }

                    if (player.livestats.BuildingPurchasedThisSession >= 4)
                    {
                        // The done flag is set when the scene is queued, so later purchases move
                        // on to the next step before the scene has played.
                        ForceStartNewCutScene(CampaignClickerCutSceneName.GlobalVotes);
                        SpecialTimerForHoldingOffCutScenes = 2f;
                        Gameflags.GlobalVotesTutorialDone = true;
                    }
                }
                else if (!player.stats.statsFlags[11])
                {
                    if (player.livestats.BuildingPurchasedThisSession >= 5)
                    {
                        ForceStartNewCutScene(CampaignClickerCutSceneName.RevealOpponent);
                        SpecialTimerForHoldingOffCutScenes = 2f;
                        player.stats.statsFlags[11] = true;
                    }
                }
                else if (!player.stats.statsFlags[10])
                {
                    // Reminds again on each purchase while no tab arrow is showing or the arrow
                    // has no target tab.
                    if (!Gameflags.ShowingArrowOnTab || Gameflags.tabtoshowremindertapOver == Tabs.TABTYPE.None)
                    {
                        Gameflags.tabtoshowremindertapOver = Tabs.TABTYPE.Upgrades;
                        Gameflags.ShowingArrowOnTab = true;

                        CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData _data = new CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData();
                        _data.SetForUpgradeReminder();

                        CampaignClicker.GameWindow.TextPopUp.TextPopUpManager.ActivatePopUp(_data);
                    }
                }
                else if (!Gameflags.RevealTrophiesTutorialDone)
                {
                    // Trophies open on the 6th or later purchase; no scene is shown for this step.
                    if (player.livestats.BuildingPurchasedThisSession >= 6)
                    {
                        Gameflags.RevealTrophiesTutorialDone = true;
                        Gameflags.SetTabButton(Tabs.TABTYPE.Trophies, true);
                    }
                }
                else if (!Gameflags.PremiumCurrencyTutorialDone)
                {
                    // statsFlags[12] is saved in player stats, so the premium scene is queued once
                    // across sessions; it needs 9 purchases this session.
                    if (!player.stats.statsFlags[12])
                    {
                        if (player.livestats.BuildingPurchasedThisSession >= 9)
                        {
                            ForceStartNewCutScene(CampaignClickerCutSceneName.PremiumCurrency);
                            SpecialTimerForHoldingOffCutScenes = 2f;
                            Gameflags.PremiumCurrencyTutorialDone = true;
                            player.stats.statsFlags[12] = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Runs once per frame. While a scene is active, it updates the current scene object and,
        /// when the scene reports done, moves to the next phase or back to normal play. While no
        /// scene is active, it may start the head of the forced queue.
        /// </summary>
        public void UpdateCutSceneManager(float DeltaTime, Player player)
        {
            if (CutSceneActive)
            {
                Boolean PhaseIsDone;

                if (currentcutscene == CampaignClickerCutSceneName.GameIntro_FirstPlay)
                {
                    Boolean WillExitNow;
                    PhaseIsDone = secretserviceguy.UpdateSecretServiceGuyManager(DeltaTime, player, out WillExitNow);

                    // The king is brought on and taps are enabled as soon as the intro character
                    // starts walking off, not when it leaves the screen.
                    if (WillExitNow && currentcutscene == CampaignClickerCutSceneName.GameIntro_FirstPlay)
                    {
                        KingManager.BringOnKing = true;
                        Gameflags.AllowsTaps = true;

                        if (player.stats.GetDaysCompleted(true) > 0)
                        {
                            Gameflags.SwapFactionButtonIsActive = true;
                        }
                    }
                }
                else if (currentcutscene == CampaignClickerCutSceneName.TutorialFirstTap)
                {
                    PhaseIsDone = tapthescreenmanager.UpdateTapTheScreenManager(DeltaTime, player);
                }
                else if (currentcutscene == CampaignClickerCutSceneName.TwitterBird)
                {
                    Boolean unused;
                    PhaseIsDone = twitterbirdmanager.UpdateTwitterBirdManager(DeltaTime, player, out unused);
                }
                else if (IsSHowingInfoGuy)
                {
                    Boolean unused;
                    PhaseIsDone = informationguy.UpdateInformationGuyMaager(DeltaTime, player, out unused);
                }
                else
                {
                    // An active name with no matching handler never reports done.
                    PhaseIsDone = false;
                }

                if (PhaseIsDone)
                {
                    if (currentcutscene == CampaignClickerCutSceneName.GameIntro_FirstPlay)
                    {
                        // Only a player with no FlyerPrinting building and no completed days gets
                        // the tap tutorial; anyone else goes straight to normal play.
                        if (player.buildingstatuses.GetNumberBuilt(UIWindow.Buildings.BuildingData.BuildingType.FlyerPrinting_CC) == 0 &&
                            player.stats.GetDaysCompleted(true) == 0)
                        {
                            currentcutscene = CampaignClickerCutSceneName.TutorialFirstTap;
                            tapthescreenmanager = new TapTheScreen.TapTheScreenManager();
                        }
                        else
                        {
                            UnsetAllFlagsAndPlayAsNormal(player);
                        }
                    }
                    else if (currentcutscene == CampaignClickerCutSceneName.TutorialFirstTap)
                    {
                        currentcutscene = CampaignClickerCutSceneName.TwitterBird;
                        twitterbirdmanager = new TwitterBird.TwitterBirdManager(currentcutscene);
                    }
                    else if (currentcutscene == CampaignClickerCutSceneName.TwitterBird)
                    {
                        // The bird scene ends the first-play chain and unlocks the Options tab.
                        Gameflags.BlockPresidentialQuotes = false;
                        Gameflags.SetTabButton(Tabs.TABTYPE.Options, true);
                        currentcutscene = CampaignClickerCutSceneName.None;
                        CutSceneActive = false;
                    }
                    else if (currentcutscene == CampaignClickerCutSceneName.PremiumCurrency)
                    {
                        // The premium scene ends by re-enabling advertising, forcing an advert,
                        // showing specials and unlocking the debate button and ascend tab.
                        CutSceneActive = false;
                        currentcutscene = CampaignClickerCutSceneName.None;
                        Gameflags.BlockPresidentialQuotes = false;
                        Gameflags.BlockAdvertising = false;
                        Gameflags.ForceSpawnAdvert = true;
                        Gameflags.ShowSpecials = true;
                        Gameflags.UI_DebateButtonActive = true;
                        Gameflags.SetTabButton(Tabs.TABTYPE.Ascend_DoLandslide, true);
                    }
                    else if (currentcutscene == CampaignClickerCutSceneName.RevealOpponent)
                    {
                        CutSceneActive = false;
                        currentcutscene = CampaignClickerCutSceneName.None;
                        Gameflags.BlockPresidentialQuotes = false;
                    }
                    else if (currentcutscene == CampaignClickerCutSceneName.GlobalVotes)
                    {
                        CutSceneActive = false;
                        currentcutscene = CampaignClickerCutSceneName.None;
                        Gameflags.BlockPresidentialQuotes = false;
                        Gameflags.SetTabButton(Tabs.TABTYPE.GlobalVotes_MultiplayerStatus, true);
                    }

                    // Cleared after any finished phase; a chained phase such as the tap tutorial
                    // or bird scene does not use the info character.
                    IsSHowingInfoGuy = false;
                }
            }
            else 
            {
                if (newcutscene_Forced.Count > 0)
                {
                    // The hold-off counts down only while something is queued, and the frame
                    // returns early so nothing starts before it reaches zero.
                    if (SpecialTimerForHoldingOffCutScenes > 0f)
                    {
                        SpecialTimerForHoldingOffCutScenes -= DeltaTime;
                        return;
                    }
                    else
                    {
                        if (newcutscene_Forced[0] == CampaignClickerCutSceneName.PremiumCurrency)
                        {
                            // A queued scene starts only when the world scale Z is exactly 1;
                            // otherwise it stays at the head and is tried again next frame.
                            if (Galvovio.WorldOriginandScale.Z == 1f)
                            {
                                // Premium gold UI is shown just before its explanation starts.
                                Gameflags.UI_PremiumGoldIsActive = true;
                                informationguy = new InformationGuyMaager(CampaignClickerCutSceneName.PremiumCurrency);
                                currentcutscene = newcutscene_Forced[0];
                                IsSHowingInfoGuy = true;
                                CutSceneActive = true;
                                Gameflags.PremiumCurrencyTutorialDone = true;
                                newcutscene_Forced.RemoveAt(0);
                            }
                        }
                        else if (newcutscene_Forced[0] == CampaignClickerCutSceneName.RevealOpponent)
                        {
                            if (Galvovio.WorldOriginandScale.Z == 1f)
                            {
                                informationguy = new InformationGuyMaager(CampaignClickerCutSceneName.RevealOpponent);
                                currentcutscene = newcutscene_Forced[0];
                                IsSHowingInfoGuy = true;
                                CutSceneActive = true;
                                player.stats.statsFlags[11] = true;
                                newcutscene_Forced.RemoveAt(0);
                            }
                        }
                        else if (newcutscene_Forced[0] == CampaignClickerCutSceneName.GlobalVotes)
                        {
                            if (Galvovio.WorldOriginandScale.Z == 1f)
                            {
                                informationguy = new InformationGuyMaager(CampaignClickerCutSceneName.GlobalVotes);
                                currentcutscene = newcutscene_Forced[0];
                                IsSHowingInfoGuy = true;
                                CutSceneActive = true;
                                newcutscene_Forced.RemoveAt(0);
                                Gameflags.GlobalVotesTutorialDone = true;
                            }
                        }
                        else
                        {
                            // Any other name at the head of the queue throws.
                            throw new Exception();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends any scene and turns on the standard play UI. Players with at least one completed
        /// day also get the faction swap and every tab enabled.
        /// </summary>
        private static void UnsetAllFlagsAndPlayAsNormal(Player player)
        {
            currentcutscene = CampaignClickerCutSceneName.None;
            CutSceneActive = false;
            Gameflags.BlockPresidentialQuotes = false;
            // Tabs are hidden first, then only the ones below are enabled again.
            UIManager.DeactivateAndHideAllTabs(false, false);
            Gameflags.StopCitizensFromSpawning = false;
            Gameflags.UI_LandslideProgressIsActive = true;
            Gameflags.UI_TimeRemainingIsActive = true;
            Gameflags.UI_VotesCollectedIsActive = true;
            Gameflags.UI_Boost_IsActive = true;
            Gameflags.UI_DebateButtonActive = true;
            Gameflags.UI_VotesCollected_VPS_IsActive = true;
            Gameflags.SetUpTabButtons_Enabled = true;
            Gameflags.CountersAreOnScreen = true;

            Gameflags.BlockAdvertising = false;
            Gameflags.ShowSpecials = true;
            Gameflags.UI_PremiumGoldIsActive = true;

            if (player.stats.GetDaysCompleted(true) > 0)
            {
                Gameflags.SwapFactionButtonIsActive = true;
                Gameflags.UI_Boost_IsActive = true;

                Gameflags.SetTabButton(Tabs.TABTYPE.Ascend_DoLandslide, true);
                Gameflags.SetTabButton(Tabs.TABTYPE.Buildings, true);
                Gameflags.SetTabButton(Tabs.TABTYPE.Options, true);
                Gameflags.SetTabButton(Tabs.TABTYPE.Upgrades, true);

                Gameflags.SetTabButton(Tabs.TABTYPE.GlobalVotes_MultiplayerStatus, true);
                Gameflags.SetTabButton(Tabs.TABTYPE.Trophies, true);

                Gameflags.UI_DebateButtonActive = true;
            }
        }

        /// <summary>
        /// The tap tutorial has nothing drawn in this pass; its drawing happens in
        /// PostDrawCutSceneManager.
        /// </summary>
        public void DrawCutSceneManager()
        {
            if (CutSceneActive)
            {
                if (currentcutscene == CampaignClickerCutSceneName.GameIntro_FirstPlay)
                {
                    secretserviceguy.DrawSecretServiceGuyManager();
                }
                else if (currentcutscene == CampaignClickerCutSceneName.TwitterBird)
                {
                    twitterbirdmanager.DrawTwitterBirdManager();
                }
                else if (IsSHowingInfoGuy)
                {
                    informationguy.DrawTwitterInformationGuyMaager();
                }
            }
        }

        /// <summary>
        /// Called after the main scene draw so speech boxes and the tap prompt are drawn on top.
        /// </summary>
        public void PostDrawCutSceneManager()
        {
            if (CutSceneActive)
            {
                if (currentcutscene == CampaignClickerCutSceneName.GameIntro_FirstPlay)
                {
                    secretserviceguy.PostDrawSecretServiceGuyManager();
                }
                else if (currentcutscene == CampaignClickerCutSceneName.TutorialFirstTap)
                {
                    tapthescreenmanager.DrawTapTheScreenManager();
                }
                else if (currentcutscene == CampaignClickerCutSceneName.TwitterBird)
                {
                    twitterbirdmanager.PostDrawTwitterBirdManager();
                }
                else if (IsSHowingInfoGuy)
                {
                    informationguy.PostDrawInformationGuyMaager();
                }
            }
        }
    }
}
