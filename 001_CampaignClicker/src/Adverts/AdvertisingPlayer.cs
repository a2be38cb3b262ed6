/*
 * Runs a two-state machine each frame. In None it waits for the player's request and for no fade
 * to be active. It then either fades to the PC advert state (Steam builds or endless tokens),
 * starts a mobile advert through AdvertManager, or shows an error pop-up. In Playing it waits for
 * AdvertManager.AdvertIsPlaying to fall, clears the request and shows a success or interrupted
 * pop-up depending on TakeReward. Draw blacks out the screen while an advert plays.
 */
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.PC_Adverts;
using SpringAdvert;

namespace CampaignClicker.Adverts
{
    enum AdvertStatus
    {
        None,
        Playing
    }

    // Plays the advert the player asked for (AdvertisingController.WaitingToWatchAdvert) and gives its pop-up when it closes.
    class AdvertisingPlayer
    {
        internal AdvertStatus status = AdvertStatus.None;

        public void UpdateAdvertisingPlayer(Player player, float DeltaTime)
        {
            if (status == AdvertStatus.None)
            {
                if (player.advertisingcontroller.WaitingToWatchAdvert && Game1.screenfade.FadeActive == false)
                {
                    if (FlagSettings.IsSteamVersion || player.stats.HasEndlessTokens())
                    {
                        // The next state and shortcut flag are set before the fade begins, so the
                        // state they name is the one entered when the fade completes.
                        PCAdvertManager.WasShortcut = false;
                        Game1.nextgamestate = GAMESTATE.PCAdvertManagerSetUp;
                        Game1.screenfade.BeginFade(true);
                    }
                    else if (AdvertManager.ShowAdvert())
                    {
                        status = AdvertStatus.Playing;
                    }
                    else
                    {
                        // Clearing the request stops the error pop-up from being raised again on
                        // the next frame.
                        player.advertisingcontroller.WaitingToWatchAdvert = false;
                        PopUpData popup = new PopUpData();
                        popup.SetUpPoUpForAdvertPlaybackError();
                        TextPopUpManager.ActivatePopUp(popup);
                    }
                }
            }
            else if (!AdvertManager.AdvertIsPlaying)
            {
                status = AdvertStatus.None;
                // The request is cleared here too, so status returning to None does not start
                // another advert at once.
                player.advertisingcontroller.WaitingToWatchAdvert = false;
                PopUpData popup = new PopUpData();
                // TakeReward also resets the flag, so a reward is read only once.
                if (AdvertManager.TakeReward())
                {
                    popup.SetUpPoUpForAdvertSuccess(player);
                }
                else
                {
                    popup.SetUpPoUpForAdvertPlayBackInterrupted();
                }
                TextPopUpManager.ActivatePopUp(popup);
            }
        }

        public void DrawAdvertisingPlayer()
        {
            if (status == AdvertStatus.Playing)
            {
                // A 4000 by 4000 rectangle of the white pixel tinted black covers the screen in
                // either orientation.
                AssetContainer.pointspritebatchTopLayer.Draw(AssetContainer.SpriteSheet, new Microsoft.Xna.Framework.Rectangle(0, 0, 4000, 4000), Game1.WHitePixelRect, Microsoft.Xna.Framework.Color.Black);
            }
        }
    }
}
