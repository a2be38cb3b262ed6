/*
 * Spends a boost token in place of an advert. When reached from the boost icon, it first queues a
 * two-minute double-buildings special. It then shows the result as teletext on black. After three
 * seconds, or a tap after half a second, it queues the matching pop-up and fades back to the main
 * game.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.UI.Specials;

namespace CampaignClicker.PC_Adverts
{
    // A boost token spent in place of an advert (PC, or endless boosts): the boost screen, then the reward pop-up in the game.
    class PCAdvertManager
    {
        // Came straight from the boost icon, not from an advert pop-up: the boost is the double output multiplier.
        internal static bool WasShortcut;

        GalvoVio.Text.ParagraphTeletext text;
        string Text;
        bool Boosted;
        bool Exiting;
        float Timer;

        public PCAdvertManager(Player player)
        {
            if (WasShortcut)
            {
                player.advertisingcontroller.SetNextSpecial(SpecialType.BuildingsX2, 120);
                player.advertisingcontroller.WatchAdvertNowFromSpecial();
            }
            // This is cleared either way, so the game stops waiting for an advert to be watched.
            player.advertisingcontroller.WaitingToWatchAdvert = false;

            Boosted = player.stats.UseBoostToken();
            // With no token left, the screen says so and leads to the no-boosts pop-up instead.
            Text = Boosted ? "BOOST ACTIVATED!~~" + player.stats.GetTokenString() : "NO MORE BOOSTS";

            Game1.ClsCLR.SetAllColours(0f, 0f, 0f);
            text = new GalvoVio.Text.ParagraphTeletext(false);
            // This must come after the teletext object is created just above, since it lays out
            // Text into it.
            SetPositionsOnRotate();
        }

        public void UpdatePCAdvertManager(Player player, float DeltaTime)
        {
            Timer += DeltaTime;
            text.UpdateParagraphTeleText(DeltaTime);

            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            // A non-negative X in the first tap slot counts as a tap. No exit starts while a
            // screen fade is running, and Exiting makes the exit happen only once.
            if (!Exiting && Game1.screenfade.FadeActive == false && (Timer > 3f || (Timer > 0.5f && player.player.touchinput.MultiTouchTapArray[0].X >= 0)))
            {
                Exiting = true;
                PopUpData popup = new PopUpData();
                if (Boosted)
                {
                    popup.SetUpPoUpForAdvertSuccess(player);
                }
                else
                {
                    popup.SetUpPoUpForAdvertNoBoosts(player);
                    // Outside the Steam version, the boost icon is also flagged to bring up the
                    // in-app purchase.
                    GameWindow.UI.Counters.BoostIcon.BringUpIAP = !FlagSettings.IsSteamVersion;
                }
                TextPopUpManager.ActivatePopUp(popup);
                // Reset so that a later boost screen reached another way does not queue the
                // double-buildings special again.
                WasShortcut = false;

                Game1.screenfade.BeginFade(true);
                Game1.nextgamestate = GAMESTATE.mainGame;
            }
        }

        public void DrawPCAdvertManager()
        {
            text.DrawParagraphTeletext(AssetContainer.MainFont, AssetContainer.pointspritebatchTopLayer, new Vector2(512, 300), true);
        }

        void SetPositionsOnRotate()
        {
            text.SetUpParagraph(Vector2.Zero, 0, AssetContainer.MainFont, SnappedPixelScale.TextScaleFive * FlagSettings.TextSizeMultiplierForLandscapePlatforms, Text, "XXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, 0.8f, false, -1);
        }
    }
}
