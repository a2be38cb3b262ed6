/*
 * The constructor resets the exit flag, runs the ascension setup for a lost campaign and builds
 * the scene and text in their failed mode. It then stops random play and starts a looping song
 * that fades in. Each update advances the timer, scene and text. While a pop-up is active only the
 * pop-up is updated. Otherwise it fades to MainGameSetUp on a tap or on ExitedCOnfirmIAPDone, once
 * no fade is running, more than a second has passed and the text is done.
 */
using GalvoVio;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.WhiteHouseAscencion;

namespace CampaignClicker.CampaignFailed
{
    // The lost election: the grey White House and the defeat text, then back to a new campaign.
    class CampaignFailedManager
    {
        /// <summary>
        /// Static so other code can ask to leave this screen. It is cleared on use and in the
        /// constructor, so a stale request cannot end the next visit at once.
        /// </summary>
        internal static bool ExitedCOnfirmIAPDone = false;

        WhiteHouseEnvironment whitehouseenvironment;
        WhiteHouseTextManager textmanager;
        float SkiTimer;

        public CampaignFailedManager(Player player)
        {
            ExitedCOnfirmIAPDone = false;
            Gameflags.SetUpOnAscend(player);

            whitehouseenvironment = new WhiteHouseEnvironment(true);
            textmanager = new WhiteHouseTextManager(true, player);

            player.DoAscension(true);

            // Random play must be off, because a looping song does not make IsPlayingOnce true and
            // would otherwise be replaced by the playlist.
            CampaignClicker.Audio.RandomPlayMusicController.ActivateRandomPlay(true, false);
            CampaignClicker.Audio.MusicManager.playsong(CampaignClicker.Audio.SongTitle.CampaignOrchestra01, ref Game1.MusicMngr, true, true);
            SkiTimer = 0;
        }

        public void UpdateCampaignFailedManager(Player player, float DeltaTime, TextPopUpManager textpopupmanager)
        {
            SkiTimer += DeltaTime;

            if (Orientation.RotationFlippedThisFrame)
            {
                whitehouseenvironment.SetPositionOnRotate();
            }
            whitehouseenvironment.UpdateWhiteHouseEnvironment(DeltaTime);
            textmanager.UpdateWhiteHouseTextManager(DeltaTime);

            if (TextPopUpManager.GetPopUpIsActive())
            {
                bool DoAscend = false;
                // The pop-up's DoAscend answer is discarded here.
                textpopupmanager.UpdateTextPopUpManager(player, ref DeltaTime, ref DoAscend);
                return;
            }

            // A first touch with X above 0 counts as a tap.
            if ((ExitedCOnfirmIAPDone || player.player.touchinput.MultiTouchTapArray[0].X > 0)
                && Game1.screenfade.FadeActive == false && SkiTimer > 1 && textmanager.IsDone())
            {
                ExitedCOnfirmIAPDone = false;
                Game1.screenfade.BeginFade(true);
                Game1.nextgamestate = GAMESTATE.MainGameSetUp;
                Game1.Previousgamestate = GAMESTATE.CampaignFailed;
            }
        }

        public void DrawCampaignFailedManager(TextPopUpManager textpopupmanager)
        {
            whitehouseenvironment.DrawWhiteHouseEnvironment(AssetContainer.UISheet);
            textmanager.DrawWhiteHouseTextManager();
            if (TextPopUpManager.GetPopUpIsActive())
            {
                textpopupmanager.DrawTextPopUpManager(false);
            }
        }
    }
}
