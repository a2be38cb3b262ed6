/*
 * Coordinates the tab bar, the sliding panel height and the content of the open tab once per
 * frame. UpdateUIManager first applies any hide or reveal request queued through the static
 * DeactivateAndHideAllTabs. It then re-lays out the tabs when the orientation flips, and lets
 * MobileUIHeightManager report a finished tab switch, which is passed to both TabManager and
 * UIStateHandler. When TabManager reports a tab button press, the height lerp starts and the open
 * tab is asked to begin exiting. Tab content is drawn in PreDrawUIManager in portrait and in
 * DrawUIManager in landscape, so it appears in exactly one of the two passes.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow.UI;
using CampaignClicker.Audio;
using CampaignClicker.UIWindow.Tabs;
using CampaignClicker.UIWindow.Buildings;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.LocalSaveLoad;
using CampaignClicker.ABTest;
using Microsoft.Xna.Framework.Media;

namespace CampaignClicker.UIWindow
{
    class UIManager
    {
        BlackOut blackout;

        Tabs.TabManager tabmanager;
        MobileUIHeightManager mobileheightmanager;
        UIStateHandler uistatehandler;

        bool RotationIsLandscape;

        /// <summary>
        /// Static request flags written by DeactivateAndHideAllTabs and consumed, then cleared, by
        /// the next UpdateUIManager call. IsInstant goes to TabManager with whichever request is
        /// handled.
        /// </summary>
        static bool HideAllUINow;
        static bool RevealUINow;
        static bool IsInstant;

        internal static string ServiceKeyPartA = "SERVICE_KEY_PART_A";
        internal static string ServiceKeyPartB = "SERVICE_KEY_PART_B";

        public UIManager(Player player)
        {


            mobileheightmanager = new MobileUIHeightManager();

            tabmanager = new Tabs.TabManager(player);

            blackout = new BlackOut();

            uistatehandler = new UIStateHandler();




            if (GalvoVio.Orientation.IsLandscape == false)
                RotationIsLandscape = GalvoVio.Orientation.IsLandscape;



        }

        /// <summary>
        /// Only queues the request; nothing changes until the next UpdateUIManager. A later call
        /// before that update overwrites IsInstant.
        /// </summary>
        internal static void DeactivateAndHideAllTabs(bool IsDeactivate, bool _IsInstant)
        {
           

            if (IsDeactivate)
                HideAllUINow = true;
            else
                RevealUINow = true;

            IsInstant = _IsInstant;
        }


        public void UpdateUIManager(float DeltaTime, Player player, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {

            // Hide wins when both flags are set: the reveal flag stays set and is handled on the
            // following update.
            if (HideAllUINow)
            {
                // Note that hiding passes false to HideAllTabsNow and revealing passes true.
                MobileUIHeightManager.CancelFromStartingCutScee();
                tabmanager.HideAllTabsNow(false, IsInstant);
                HideAllUINow = false;
            }
            else if (RevealUINow)
            {
                tabmanager.HideAllTabsNow(true, IsInstant);
                RevealUINow = false;
            }


            // RotationIsLandscape holds the orientation last seen, so tab positions are recomputed
            // once per flip rather than every frame.
            if (RotationIsLandscape != GalvoVio.Orientation.IsLandscape)
            {
                RotationIsLandscape = GalvoVio.Orientation.IsLandscape;

                tabmanager.SetPositionsOnRotate();

            }


            // None means no tab switch finished this frame; otherwise the tab bar and the content
            // handler both move to the new tab.
            Tabs.TABTYPE _newtab = mobileheightmanager.UpdateMobileUIHeightManager(DeltaTime);
            if (_newtab != TABTYPE.None)
            {
                tabmanager.SwitchedTab(_newtab);

                uistatehandler.SetNewTab(_newtab, player);
            }


            // NothingPressed means no tab button was tapped. Otherwise the panel starts its lerp
            // toward the new tab, the current tab's content gets BeginExit, and the touch input is
            // told to cancel its next tap release.
            Tabs.TABTYPE newtab = tabmanager.UpdateTabManager(player, DeltaTime);
            if (newtab != Tabs.TABTYPE.NothingPressed)
            {

                mobileheightmanager.ActivateLerp(newtab);

                if (uistatehandler != null)
                    uistatehandler.BeginExit(player);



                player.player.touchinput.CancelNextTapRelease = true;

            }

            blackout.UpdateBlackOut();

            uistatehandler.UpdateUIStateHandler(player, DeltaTime, graphics, _GraphicsDevice);
        }

        public void PreDrawUIManager()
        {
            if (GalvoVio.Orientation.IsLandscape == false)
            {
                tabmanager.PreDrawTabManager();

                uistatehandler.DrawUIStateHandler();
            }
        }

        public void DrawUIManager()
        {

            tabmanager.DrawTabManager();

            if (GalvoVio.Orientation.IsLandscape == true)
                uistatehandler.DrawUIStateHandler();

        }
    }
}
