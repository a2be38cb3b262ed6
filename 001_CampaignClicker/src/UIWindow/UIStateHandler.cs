/*
 * Owns the per-tab content managers and routes update and draw calls to whichever one matches the
 * static CurrentDisplayedtabtype. SetNewTab records the new tab, creates that tab's manager on
 * first use and refreshes it. Most managers are kept and reused on later openings, while the
 * Trophies manager is built anew on each opening. UpdateUIStateHandler and DrawUIStateHandler do
 * nothing unless MobileUIHeightManager.OffsetIsActive is true. Both assume SetNewTab has already
 * run for the current tab, since that is where its manager is created.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.Audio;
using CampaignClicker.UIWindow.Tabs;
using Microsoft.Xna.Framework.Input;
using CampaignClicker.UIWindow.Ascension;
using CampaignClicker.UIWindow.Jobs;
using CampaignClicker.UIWindow.UpgradesTab;
using CampaignClicker.GameWindow.UI;
using CampaignClicker.UIWindow.CharacterSelect;
using CampaignClicker.UIWindow.GlobalStats;
using CampaignClicker.UIWindow.Options;
using Microsoft.Xna.Framework.Media;

namespace CampaignClicker.UIWindow
{
    class UIStateHandler
    {
        /// <summary>
        /// Static, so other classes can read the open tab without a reference to this handler. The
        /// constructor resets it to None, which sends update and draw to their default case until
        /// SetNewTab runs.
        /// </summary>
        internal static TABTYPE CurrentDisplayedtabtype; 

        BuyBuildingManager buybuildingmanager;
        JobTabManager jobtabManager;
        AscensionTabManager ascensionmanager;
        UpgradeTabManager upgradeTab;
        CharacterSelectManager characterselectmanager;
        OptionsManager optionsManager;

        GlobalStats_Manager globalstatsmanager;

        /// <summary>
        /// Chooses between the ascension and job managers for the Ascend_DoLandslide tab; SetNewTab
        /// sets it to true when that tab opens.
        /// </summary>
        bool IsAscension;

        internal static string ServiceKeyPartC = "SERVICE_KEY_PART_C";
        internal static string ServiceKeyPartD = "SERVICE_KEY_PART_D";

        public UIStateHandler()
        {
            CurrentDisplayedtabtype = Tabs.TABTYPE.None;
        }


        public void SetNewTab(Tabs.TABTYPE _tabtype, Player player)
        {
            // Stored before the switch, so update and draw dispatch on the new tab from the next
            // call onward, even for tab types that have no case below.
            CurrentDisplayedtabtype = _tabtype;

            switch (CurrentDisplayedtabtype)
            {
                case Tabs.TABTYPE.Buildings:

                    // Lazy creation: the first opening builds the manager, and later openings
                    // reuse it, calling RefreshOnOpn so it reflects the current player state.
                    if (buybuildingmanager == null)
                        buybuildingmanager = new BuyBuildingManager(player);

                    buybuildingmanager.RefreshOnOpn(player);

                    break;



                case Tabs.TABTYPE.Upgrades:

                    if (upgradeTab == null)
                    {
                        upgradeTab = new UpgradeTabManager(player);
                    }

                    upgradeTab.RefreshOnOpn(player);


                    break;


                case Tabs.TABTYPE.Ascend_DoLandslide:
                    // Both managers are created together, keyed only on the job manager being
                    // null, so the ascension manager exists whenever the job manager does.
                    if (jobtabManager == null)
                    {
                        jobtabManager = new JobTabManager(player);
                        ascensionmanager = new AscensionTabManager(player);
                    }

                    IsAscension = true;

                    ascensionmanager.RefreshOnOpen(player);

                    break;

                case Tabs.TABTYPE.Options:
                    if (optionsManager == null)
                        optionsManager = new OptionsManager(player);


                    optionsManager.RefreshOnOpen(player);
                    break;

            }


            // Unlike the other tabs there is no null check, so each opening of Trophies replaces
            // the previous CharacterSelectManager with a fresh one.
            if (CurrentDisplayedtabtype == Tabs.TABTYPE.Trophies)
            {
                characterselectmanager = new CharacterSelectManager(player);
            }

            if (CurrentDisplayedtabtype == Tabs.TABTYPE.GlobalVotes_MultiplayerStatus)
            {
                if (globalstatsmanager == null)
                    globalstatsmanager = new GlobalStats_Manager(player);


                globalstatsmanager.RefreshOnOpen(player);

            }
           
        }

        public void UpdateUIStateHandler(Player player, float DeltaTime, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {
            // Content only updates while the panel offset is active. A tab type whose manager was
            // never created by SetNewTab would throw NullReferenceException here.
            if (MobileUIHeightManager.OffsetIsActive == true)
                switch (CurrentDisplayedtabtype)
                {
                    default:

                        break;


                    case TABTYPE.Buildings:
                        buybuildingmanager.UpdateUpdateBuildingManager(player, DeltaTime);

                        break;

                    case TABTYPE.Upgrades:
                        upgradeTab.UpdateUpgradeTabManager(DeltaTime, player);
                        break;

                    case Tabs.TABTYPE.Ascend_DoLandslide:


                        if (IsAscension == true)
                            ascensionmanager.UpdateAscensionTabManager(player, DeltaTime);
                        else
                            jobtabManager.UpdateJobTabManager(player, DeltaTime);

                        break;

                    case Tabs.TABTYPE.GlobalVotes_MultiplayerStatus:

                        globalstatsmanager.UpdateGlobalStats_Manager(DeltaTime, player);

                        break;

                    case Tabs.TABTYPE.Trophies:
                        characterselectmanager.UpdateCharacterSelectManager(player, DeltaTime);
                        break;

                    case Tabs.TABTYPE.Options:

                        optionsManager.UpdateOptionsManager(DeltaTime, player, graphics, _GraphicsDevice);

                        break;

                }
        }

        /// <summary>
        /// Called by UIManager when a tab button is pressed, while CurrentDisplayedtabtype still
        /// names the tab being left. Every tab except Options ignores it.
        /// </summary>
        public void BeginExit(Player player)
        {
            switch (CurrentDisplayedtabtype)
            {
                case Tabs.TABTYPE.Options:
                    optionsManager.BeginExit (player);
                    break;
            }
        }

        public void PreDrawUIStateHandler()
        {

        }

        public void DrawUIStateHandler()
        {
            // Same gating and dispatch as UpdateUIStateHandler, so a tab's content draws in
            // exactly the frames in which it updates.
            if (MobileUIHeightManager.OffsetIsActive == true)
                switch (CurrentDisplayedtabtype)
                {
                    default:
                        break;

                    case TABTYPE.Buildings:
                        buybuildingmanager.DrawUpdateBuildingManager();
                        break;

                    case TABTYPE.Upgrades:
                        upgradeTab.DrawUpgradeTabManager();
                        break;

                    case Tabs.TABTYPE.Ascend_DoLandslide:
                        if (IsAscension == true)
                            ascensionmanager.DrawAscensionTabManager();
                        else
                            jobtabManager.DrawJobTabManager();


                        break;

                    case Tabs.TABTYPE.GlobalVotes_MultiplayerStatus:
                        globalstatsmanager.DrawGlobalStats_Manager();

                        break;


                    case Tabs.TABTYPE.Trophies:
                        characterselectmanager.DrawCharacterSelectManager();
                        break;


                    case Tabs.TABTYPE.Options:
                        optionsManager.DrawOptionsManager();
                        break;
                }
        }
    }
}
