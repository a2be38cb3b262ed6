/*
 * Makes one grey-white square for each vote coin just earned and starts each one 50 pixels above
 * the top, at a random x around the target. The coins are released one by one, so the last one
 * starts just before 3.3 seconds. Each released coin eases toward the counter and hides once it is
 * close.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.GameWindow.UI.TextPopUp.DayComplete
{
    // The vote coins just earned fall one after another into the counter (over the 3.3 seconds NewCoinsBigText counts them).
    class SilverCoinShower
    {
        List<GameObject> coins = new List<GameObject>();
        List<float> delays = new List<float>();
        Vector2 Target = new Vector2(512, 239);
        bool LastHasLanded;

        public SilverCoinShower(Player player)
        {
            int count = player.livestats.CoinsJustGotted;
            for (int i = 0; i < count; i++)
            {
                GameObject coin = new GameObject();
                coin.DrawRect = Game1.WHitePixelRect;
                coin.SetDrawOriginToCentre();
                coin.SetAllColours(0.8f, 0.8f, 0.85f);
                coin.vLocation = new Vector2(Target.X + Game1.Rnd.Next(-300, 300), -50);
                coins.Add(coin);
                // The delays are spread evenly: 10 coins start at 0, 0.33, 0.66 ... 2.97 seconds.
                // With no coins the loop never runs and the division is never reached.
                delays.Add(i * 3.3f / count);
            }
        }

        public bool UpdateSilverCoinShower(float DeltaTime, Player player)
        {
            bool LastJustLanded = false;
            for (int i = 0; i < coins.Count; i++)
            {
                delays[i] -= DeltaTime;
                if (delays[i] <= 0 && coins[i].fAlpha > 0)
                {
                    // Each frame covers a share of the remaining distance equal to DeltaTime*8,
                    // capped at all of it; at 60 frames a second that is about 13%.
                    coins[i].vLocation = Vector2.Lerp(coins[i].vLocation, Target, MathHelper.Clamp(DeltaTime * 8f, 0, 1));
                    if (Vector2.Distance(coins[i].vLocation, Target) < 5)
                    {
                        coins[i].fAlpha = 0;
                        // True is returned once, in the frame the last coin lands; with no coins
                        // it never is.
                        if (i == coins.Count - 1 && !LastHasLanded)
                        {
                            LastHasLanded = LastJustLanded = true;
                        }
                    }
                }
            }
            return LastJustLanded;
        }

        public void DrawSilverCoinShower(float Alpha)
        {
            for (int i = 0; i < coins.Count; i++)
            {
                if (delays[i] <= 0 && coins[i].fAlpha > 0)
                {
                    coins[i].Draw(AssetContainer.pointspritebatchTopLayer, AssetContainer.SpriteSheet, coins[i].vLocation, 24, 0, true, coins[i].DrawRect, coins[i].fAlpha * Alpha, coins[i].GetColour());
                }
            }
        }
    }
}
