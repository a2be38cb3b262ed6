/*
 * Holds the explanatory line shown under the coin results. The constructor picks either the new
 * multiplier value or how many coins remain until the next threshold. The text stays hidden until
 * the caller first passes IsActive as true. After that it fades in over half a second and is drawn
 * twice: a black copy offset by two pixels, then a white copy, both scaled by the caller's alpha.
 */
namespace CampaignClicker.GameWindow.UI.TextPopUp.NewCoinsEarned
{
    internal class InfoText
    {
        GalvoVio.Text.ParagraphTeletext Info;
        float FadeInAlpha;
        public bool HasBeedActivated;
        string Text;
        public InfoText(Player player)
        {
            FadeInAlpha = 0;
            HasBeedActivated = false;
            Text = "";

            // These livestats values are read before NewCoinsManager zeroes NewMultsEarned and
            // CoinsJustGotted, so this object must be built first. Example: a threshold of 50,
            // with 30 coins held before and 12 just earned, gives GET 8 MORE COINS.
            if (player.livestats.NewMultsEarned > 0)
            {
                Text = "VOTES PER SECOND IS NOW MULTIPLIED BY " + (player.life.GetKMC(true, true) + 1);
            }
            else
            {
                int CoinsThisTime = player.livestats.CoinsJustGotted;
                int CoinsPriorThisTime = player.livestats.CoinsPlayerHasBeforeEarning;
                int Thresh = player.life.GetNextThreshold(player);
                Text = "COLLECT VOTE COINS TO EARN PERMANENT VOTE MULTIPLIERS!~~GET " + (Thresh - (CoinsPriorThisTime + CoinsThisTime)) + " MORE COINS FOR NEXT MULTIPLIER";
            }
            SetPositionsOnRotate();
        }
        public void UpdateInfoText(float DeltaTime, bool IsActive)
        {
            if (GalvoVio.Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            if (IsActive)
            {
                HasBeedActivated = true;
            }
            // This runs on each frame where activation has been latched but the caller's flag is
            // false again.
            if (IsActive == false)
            {
                if (HasBeedActivated == true)
                {
                    Info.linemaker.SetAlpha(false, 0.5f, 1, 0);
                }
            }
            if (HasBeedActivated == true)
            {
                // The value rises by 2 per second, so full opacity is reached 0.5 s after
                // activation.
                FadeInAlpha += DeltaTime * 2;
                if (FadeInAlpha > 1)
                    FadeInAlpha = 1;
            }
            Info.linemaker.UpdateColours(DeltaTime);
            Info.UpdateParagraphTeleText(DeltaTime);
            Info.AutoCompleteParagraph();
        }
        public void DrawInfoText(float AlphaMult)
        {
            if (HasBeedActivated == true)
            {
                // The saved alpha is restored after drawing, so the multiplier does not compound
                // from frame to frame.
                float alph = Info.linemaker.fAlpha;
                Info.linemaker.fAlpha *= AlphaMult * FadeInAlpha;
                Info.linemaker.SetAllColours(0, 0, 0);

                Info.DrawParagraphTeletext(AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, new Microsoft.Xna.Framework.Vector2(510, 502), true);
                Info.linemaker.SetAllColours(1, 1, 1);
                Info.DrawParagraphTeletext(AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, new Microsoft.Xna.Framework.Vector2(512, 500), true);

                Info.linemaker.fAlpha = alph;
            }
        }
        void SetPositionsOnRotate()
        {
            string LineMaxTemplate = "XXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            if (GalvoVio.Orientation.IsLandscape)
            {
                LineMaxTemplate = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            }
            float TextScale = 1;
            if (GalvoVio.Orientation.IsLandscape)
            {
                Microsoft.Xna.Framework.Vector2 scale = GalvoVio.Galvovio.ScreenRationReductionMultiplier;
                TextScale = 0.8f;
            }
            // Rebuilding the paragraph on each rotation replaces the previous one, along with its
            // line colour and alpha state. The call from the constructor makes sure Info exists
            // before any update or draw.
            Info = new GalvoVio.Text.ParagraphTeletext(false);
            Info.SetUpParagraph(Microsoft.Xna.Framework.Vector2.Zero, 0, AssetContainer.GillSana_Font, 1f * Game1.GiilsMult * TextScale * FlagSettings.TextSizeMultiplierForLandscapePlatforms, Text, LineMaxTemplate, false, false, 2f, 1, false, -1);
            Info.SetPositionsOnRotate();
        }
    }
}
