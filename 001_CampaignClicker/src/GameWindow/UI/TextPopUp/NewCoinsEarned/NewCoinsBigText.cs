/*
 * Runs the counting part of the coin results screen. A VOTE COINS counter starts at the coins held
 * before the run and ticks up one per step while the silver coins fall, popping in size with each
 * tick. When counting ends it takes one of two paths. Without a new multiplier, it waits for a tap
 * before reporting SecondScreenIsGo. With one, it fades itself out and plays the
 * NewMultiplerReveal until that is done. The update returns true once the screen should close,
 * which NewCoinsManager uses to start its exit fade.
 */
namespace CampaignClicker.GameWindow.UI.TextPopUp.NewCoinsEarned
{
    class NewCoinsBigText : GalvoVio.GameObject
    {
        GalvoVio.Lerp.PopLerper lerper;
        string NewTopText;
        string TopText;
        string TextTwo_Cntr;
        float DelayTimer;
        int NumberLeftToGo;
        float BaseDelay;
        bool LastHasDropped;
        int Cnt;
        bool WillShowGoldCoin;
        float SFTimer;
        NewMultiplerReveal newmultipliermanager;
        float SubTextAlphaMultiplier;
        bool PlayerHasClickedThroughToSecondScreen;
        bool UseLongNewSTring;
        string NewString;
        int BasicTotalCoinsEverCollected;
        public NewCoinsBigText(Player player)
        {
            PlayerHasClickedThroughToSecondScreen = false;
            SubTextAlphaMultiplier = 1;
            SFTimer = 1;
            vLocation = new Microsoft.Xna.Framework.Vector2(512, 239);
            NumberLeftToGo = player.livestats.CoinsJustGotted;
            // This spreads the count over about 3.3 seconds; for example, 11 coins give 0.3 s per
            // step. With zero coins the float division yields infinity, but NumberLeftToGo is then
            // 0, so the stepping block never runs.
            BaseDelay = 3.3f / NumberLeftToGo;
            DelayTimer = BaseDelay;
            // Each tick replaces this lerper, and the counter's draw scale follows its
            // CurrentValue, so the counter pops on every change. Moving on to the next screen
            // waits for HasCompleted.
            lerper = new GalvoVio.Lerp.PopLerper(0f, 1.3f, 1f, 0.4f, 0.2f, 0f, null);
            WillShowGoldCoin = false;
            if (player.livestats.NewMultsEarned > 0)
            {
                WillShowGoldCoin = true;
            }
            LastHasDropped = false;
            TopText = "VOTE COINS";
            Cnt = player.livestats.CoinsPlayerHasBeforeEarning;
            TextTwo_Cntr = "x" + Cnt;
            SetAlpha(false, 1, 0, 1);
            NewString = "NEW";
            // This is read once here, so the all-time line keeps this value while the screen is
            // up.
            BasicTotalCoinsEverCollected = player.life.TotalSilverCoinsCollected.GetUnvallidatedValue();
            if (player.livestats.CoinsJustGotted > 0)
            {
                UseLongNewSTring = true;
                NewString = "NEW COINS " + player.livestats.CoinsJustGotted;
            }
            newmultipliermanager = new NewMultiplerReveal();
        }
        public bool UpdateNewCoinsBigText(Player player, float DeltaTime, bool LastCoinJustFellOnToSCreen, out bool SecondScreenIsGo, bool OtherTextIsActive)
        {
            SecondScreenIsGo = false;
            bool OutBool = false;
            DelayTimer -= DeltaTime;
            UpdateColours(DeltaTime);

            SFTimer += DeltaTime;
            if (LastCoinJustFellOnToSCreen == true)
            {
                LastHasDropped = true;
            }
            if (DelayTimer < 0 && NumberLeftToGo > 0)
            {
                // Stepping stops at one remaining until the coin shower reports its last coin, so
                // the final tick lands with that coin. Example: 5 coins tick down to 1 left, with
                // the counter at prior+4, and then wait; when the last coin falls, the remaining 1
                // is added.
                if (LastHasDropped == false && NumberLeftToGo > 1)
                {
                    NumberLeftToGo--;
                    DelayTimer = BaseDelay;
                    lerper = new GalvoVio.Lerp.PopLerper(0.5f, 1.3f, 1f, 0.4f, 0.2f, 0f, null);
                    Cnt++;
                    // This limits the sound to at most one play per 0.1 s, which matters when many
                    // coins make the steps very short.
                    if (SFTimer > 0.1f)
                    {
                        CampaignClicker.Audio.SoundEffectsManager.PlaySpecificSound(CampaignClicker.Audio.SoundEffectType.BuyButton);
                        SFTimer = 0;
                    }

                }
                else if (LastHasDropped == true)
                {
                    // Once the last coin has fallen, whatever remains is added in one jump; for
                    // example, 3 left makes the counter rise by 3 in a single frame.
                    lerper = new GalvoVio.Lerp.PopLerper(0.5f, 1.3f, 1f, 0.4f, 0.2f, 0f, null);
                    Cnt += NumberLeftToGo;
                    NumberLeftToGo = 0;
                    if (SFTimer > 0.1f)
                    {
                        CampaignClicker.Audio.SoundEffectsManager.PlaySpecificSound(CampaignClicker.Audio.SoundEffectType.BuyButton);
                        SFTimer = 0;
                    }
                    //immediately continue until goldcoin
                }
            }

            TextTwo_Cntr = "x" + Cnt;

            lerper.OnUpdate(DeltaTime);

            bool SendingToNextScreen = false;
            // Without a gold coin, the first tap only latches the click-through flag. From the
            // next frame on, the second screen is reported and a tap can close it.
            if (NumberLeftToGo == 0 && lerper.HasCompleted == true && WillShowGoldCoin == false)
            {
                //continue on to next screen
                if (PlayerHasClickedThroughToSecondScreen == false)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        //necessary to do this hack because default buffer conditions have already been met in the game manager
                        //but should be banned in the this (pop up manager)
                        PlayerHasClickedThroughToSecondScreen = true;
                    }
                }
                else
                {
                    SendingToNextScreen = true;
                    SecondScreenIsGo = true;
                }
            }
            else if (NumberLeftToGo == 0 && lerper.HasCompleted == true)
            {
                // With a gold coin, the second screen is reported at once and this text fades out
                // while the reveal plays.
                SecondScreenIsGo = true;
                // Checking the target keeps the fade from being restarted every frame.
                if (fTargetAlpha != 0)
                    SetAlpha(true, 1, 1, 0);
                newmultipliermanager.UpdateNewMultiplerReveal(DeltaTime);
                if (newmultipliermanager.IsDone == true)
                {
                    SendingToNextScreen = true;
                }
            }
            // Back closes the screen at any stage and is cleared here so it is not handled again.
            // Otherwise a tap with X above zero is needed once SendingToNextScreen holds.
            if (SendingToNextScreen == true || player.inputmap.BackTapped)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.BackTapped == true)
                {
                    OutBool = true;
                    player.inputmap.BackTapped = false;
                }
            }
            // Once the InfoText has appeared, the subtext lines under the counter fade at 3 per
            // second and are gone in about a third of a second.
            if (OtherTextIsActive && SubTextAlphaMultiplier > 0)
            {
                SubTextAlphaMultiplier -= DeltaTime * 3;
                if (SubTextAlphaMultiplier < 0)
                {
                    SubTextAlphaMultiplier = 0;
                }
            }
            return OutBool;
        }
        public void DrawNewCoinsBigText(float ExitAlpha)
        {
            float OLDMULT = 1;
            float NEWMULT = 1;
            // In landscape, both text sizes shrink by the Y factor of the screen ratio and by the
            // platform text multiplier.
            if (GalvoVio.Orientation.IsLandscape)
            {
                OLDMULT = ((0.6f) * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y) * FlagSettings.TextSizeMultiplierForLandscapePlatforms;
                NEWMULT = (0.8f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y) * FlagSettings.TextSizeMultiplierForLandscapePlatforms;
            }
            GalvoVio.TextFunctions.DrawJustifiedText(NewString, 1f * Game1.GiilsMult * NEWMULT, vLocation + new Microsoft.Xna.Framework.Vector2(0, -90), GetColour(), fAlpha * ExitAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);
            GalvoVio.TextFunctions.DrawJustifiedText(TopText, 3f * Game1.GiilsMult * OLDMULT, vLocation, GetColour(), fAlpha * ExitAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);
            // The counter is scaled by the lerper's current value, which makes each increment pop.
            GalvoVio.TextFunctions.DrawJustifiedText(TextTwo_Cntr, 3f * lerper.CurrentValue * Game1.GiilsMult * OLDMULT, vLocation + new Microsoft.Xna.Framework.Vector2(0, 100), GetColour(), fAlpha * ExitAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);

            // This is the same condition under which the update drives the reveal, so the reveal
            // is drawn only while it is being updated.
            if (NumberLeftToGo == 0 && lerper.HasCompleted == true && WillShowGoldCoin == true)
            {
                newmultipliermanager.DrawNewMultiplerReveal(ExitAlpha);
            }

            Microsoft.Xna.Framework.Vector2 Offsety = new Microsoft.Xna.Framework.Vector2(-2, 2);

            // Each subtext line is drawn twice: first in black, offset by (-2, 2) as a shadow,
            // then in the object's colour.
            GalvoVio.TextFunctions.DrawJustifiedText("EVERY COIN COLLECTED GIVES 1000 EXTRA VOTES", 1f * Game1.GiilsMult * NEWMULT, vLocation + new Microsoft.Xna.Framework.Vector2(0, 300) + Offsety, Microsoft.Xna.Framework.Color.Black, fAlpha * ExitAlpha * SubTextAlphaMultiplier, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);
            GalvoVio.TextFunctions.DrawJustifiedText("EVERY COIN COLLECTED GIVES 1000 EXTRA VOTES", 1f * Game1.GiilsMult * NEWMULT, vLocation + new Microsoft.Xna.Framework.Vector2(0, 300), GetColour(), fAlpha * ExitAlpha * SubTextAlphaMultiplier, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);
            GalvoVio.TextFunctions.DrawJustifiedText("AT THE START OF EACH NEW CAMPAIGN", 1f * Game1.GiilsMult * NEWMULT, vLocation + new Microsoft.Xna.Framework.Vector2(0, 350) + Offsety, Microsoft.Xna.Framework.Color.Black, fAlpha * ExitAlpha * SubTextAlphaMultiplier, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);
            GalvoVio.TextFunctions.DrawJustifiedText("AT THE START OF EACH NEW CAMPAIGN", 1f * Game1.GiilsMult * NEWMULT, vLocation + new Microsoft.Xna.Framework.Vector2(0, 350), GetColour(), fAlpha * ExitAlpha * SubTextAlphaMultiplier, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);


            // This line is hidden when no coins have ever been collected.
            if (BasicTotalCoinsEverCollected > 0)
            {
                GalvoVio.TextFunctions.DrawJustifiedText("ALL TIME COINS COLLECTED " + BasicTotalCoinsEverCollected, 1f * Game1.GiilsMult * NEWMULT, vLocation + new Microsoft.Xna.Framework.Vector2(0, 400) + Offsety, Microsoft.Xna.Framework.Color.Black, fAlpha * ExitAlpha * SubTextAlphaMultiplier, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);
                GalvoVio.TextFunctions.DrawJustifiedText("ALL TIME COINS COLLECTED " + BasicTotalCoinsEverCollected, 1f * Game1.GiilsMult * NEWMULT, vLocation + new Microsoft.Xna.Framework.Vector2(0, 400), GetColour(), fAlpha * ExitAlpha * SubTextAlphaMultiplier, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);
            }
        }
    }
}
