/*
 * Shows the earned multiplier token. A premium coin at (512, 300) grows with a 0-to-1 lerp,
 * spinning bars turn behind it at half the object's alpha, and a heading sits at (512, 120).
 * NewCoinsBigText updates and draws it only after its count finishes and only when a new
 * multiplier was earned. It then waits for IsDone before allowing the screen to close.
 */
namespace CampaignClicker.GameWindow.UI.TextPopUp.NewCoinsEarned
{
    class NewMultiplerReveal : GalvoVio.GameObject
    {
        CampaignClicker.GameWindow.UI.Counters.PremiumCoin coin;
        GalvoVio.LerpHandler_Float lerper;
        public bool IsDone;
        CampaignClicker.TitleScreen.SpiningBarManager spinningbarmanager;
        Microsoft.Xna.Framework.Vector2 CoinLoc;
        public NewMultiplerReveal()
        {
            CoinLoc = new Microsoft.Xna.Framework.Vector2(512, 300);
            spinningbarmanager = new CampaignClicker.TitleScreen.SpiningBarManager(false, CoinLoc, new Microsoft.Xna.Framework.Vector3(1, 1, 0.7f), 0.7f);
            spinningbarmanager.SetPositionsOnRotate();
            vLocation = new Microsoft.Xna.Framework.Vector2(512, 120);
            IsDone = false;
            coin = new CampaignClicker.GameWindow.UI.Counters.PremiumCoin(true, 1, true, true);
            lerper = new GalvoVio.LerpHandler_Float();
            lerper.SetLerp(true, 0, 1, 1, false);
            SetAlpha(false, 1, 0, 1);

        }
        public void UpdateNewMultiplerReveal(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            spinningbarmanager.UpateSpiningBarManager(DeltaTime);
            spinningbarmanager.SetAlpha(fAlpha * 0.5f);
            lerper.UpdateLerpHandler(DeltaTime);
            // Completion requires the lerper's Value to equal exactly 1.
            if (lerper.Value == 1)
            {
                IsDone = true;
            }
        }
        public void DrawNewMultiplerReveal(float ExitAlpha)
        {


            spinningbarmanager.DrawSpiningBarManager(coin.vLocation, AssetContainer.pointspritebatchTopLayer,ExitAlpha);

            // The coin's scale follows the lerp, so the coin grows from 0 to full size.
            coin.scale = lerper.Value;
            // The coin's own alpha is saved and restored, so the exit multiplier does not build up
            // across frames.
            float AlphaStore = coin.fAlpha;
            coin.fAlpha *= ExitAlpha;
            coin.DrawPremiumCoin(CoinLoc, AssetContainer.pointspritebatchTopLayer);
            coin.fAlpha = AlphaStore;


            // The heading's alpha comes from ExitAlpha alone, not from the object's fade.
            GalvoVio.TextFunctions.DrawJustifiedText("NEW MULTIPLIER TOKEN EARNED", 1.5f * Game1.GiilsMult * FlagSettings.TextSizeMultiplierForLandscapePlatforms, vLocation, Microsoft.Xna.Framework.Color.White, 1 * ExitAlpha, AssetContainer.GillSana_Font, AssetContainer.pointspritebatchTopLayer, true, true);
            GalvoVio.TextFunctions.DrawJustifiedText("NEW MULTIPLIER TOKEN EARNED", 1.5f * Game1.GiilsMult * FlagSettings.TextSizeMultiplierForLandscapePlatforms, vLocation, Microsoft.Xna.Framework.Color.White, 1 * ExitAlpha, AssetContainer.GillSana_Font, AssetContainer.pointspritebatchTopLayer, true, true);

        }
    }
}
