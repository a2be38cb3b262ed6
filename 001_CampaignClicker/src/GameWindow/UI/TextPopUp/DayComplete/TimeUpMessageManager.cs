/*
 * Builds and shows the end-of-campaign result. The constructor takes the value from
 * idlemathmanager.GetBiggestNumber, shows it as total votes and compares it with
 * Gameflags.GetPopulationOfAmerica() to pick a loss, win or landslide message, then lays the full
 * text out in a ParagraphTeletext. Each frame the update advances the paragraph and, on a tap,
 * starts a screen fade and sets Game1.nextgamestate: CampaignFailedSetUp for a loss and
 * WhiteHouseSetUp for either kind of win. Drawing places the paragraph at the caller's offset plus
 * vLocation.
 */
namespace CampaignClicker.GameWindow.UI.TextPopUp.DayComplete
{
    class TimeUpMessageManager : GalvoVio.GameObject
    {
        GalvoVio.Text.ParagraphTeletext text2;
        bool Win;
        bool Loss;
        bool Lanslide;
        string Text;
        public TimeUpMessageManager(Player player)
        {
            vLocation.Y = 100;
            text2 = new GalvoVio.Text.ParagraphTeletext(false);

            Text = "";

            ulong GraveNumber = 0;
            int HatList;
            player.idlemathmanager.GetBiggestNumber(out GraveNumber);
            player.stats.GetCoinsThisRun(player, out HatList);

            Text = "CAMPAIGN COMPLETE!~~TOTAL VOTES " + GraveNumber + " / " + Gameflags.GetPopulationOfAmerica() + "~~";

            // The halving is integer division. With a population of 301 the cutoff is 150, so 149
            // votes is a loss, 150 up to 300 is a win, and 301 or more is a landslide.
            if (GraveNumber < (ulong)Gameflags.GetPopulationOfAmerica() / 2)
            {
                Loss = true;
                Text = Text + "THE ELECTION WAS LOST~~EVERY CAMPAIGN YOU FINISH MAKES THE NEXT ONE EASIER! SO DON'T GIVE UP!";
            }
            else if (GraveNumber < (ulong)Gameflags.GetPopulationOfAmerica())
            {
                Win = true;
                Text = Text + "WITH MORE THAN 50% OF THE VOTES YOU WON THE ELECTION!~~TRY TO GET 100% OF THE VOTES FOR A LANDSLIDE VICTORY.";
            }
            else
            {
                Lanslide = true;
                Text = Text + "LANDSLIDE! WITH MAXIMUM AVAILABLE VOTES YOU DESTROYED THE OPPOSITION!~~YOU CAN ADD YOUR VOICE TO THE REST OF THE PLAYERS ONLINE!";
            }

            // This must come after the text is built, because the paragraph is set up from Text.
            SetPositionsOnRotate();
        }
        public void UpdateTimeUpMessageManager(float DeltaTime, Player player)
        {
            text2.UpdateParagraphTeleText(DeltaTime);

            // Skipping once a target state is set or a fade is running keeps a held tap from
            // restarting the fade every frame.
            if (Game1.nextgamestate != GAMESTATE.WhiteHouseSetUp && Game1.nextgamestate != GAMESTATE.CampaignFailedSetUp && Game1.screenfade.FadeActive == false)
            {
                bool SkipRemainingAnim = false;
                // This needs a tap X strictly above zero, unlike the >= 0 tests in the coin
                // screens.
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    SkipRemainingAnim = true;
                }

                if (SkipRemainingAnim == true)
                {
                    if (Loss)
                    {
                        Game1.screenfade.BeginFade(true);
                        Game1.nextgamestate = GAMESTATE.CampaignFailedSetUp;
                    }
                    else
                    {
                        Game1.screenfade.BeginFade(true);
                        Game1.nextgamestate = GAMESTATE.WhiteHouseSetUp;
                    }
                }
            }
        }
        public void DrawTimeUpMessageManager(Microsoft.Xna.Framework.Vector2 Offset)
        {
            text2.DrawParagraphTeletext(AssetContainer.MainFont, AssetContainer.pointspritebatchTopLayer, Offset + vLocation, true);
        }
        public void SetPositionsOnRotate()
        {

            text2.SetUpParagraph(Microsoft.Xna.Framework.Vector2.Zero, 0, AssetContainer.MainFont, SnappedPixelScale.TextScaleFive * FlagSettings.TextSizeMultiplierForLandscapePlatforms, Text, "XXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, 0.8f, false, -1);
            text2.AutoCompleteParagraph();
        }
    }
}
