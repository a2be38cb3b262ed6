/*
 * Remembers which special a rewarded advert should grant and grants it when the advert reward
 * arrives. SetNextSpecial stores the seconds doubled, and getNextSpecialType halves and negates
 * them, so Secs = 30 is stored as 60 and read back as -30. RewardForAd hands the special and that
 * value to the player's active specials, and does so only when the advert was started from the
 * specials popup.
 */
using CampaignClicker.GameWindow.UI.Specials;

namespace CampaignClicker.PlayerDir
{
    class AdvertisingController
    {
        /// <summary>
        /// used to determine when the user shuld awerd an advert
        /// </summary>
        public bool WaitingToWatchAdvert;
        int S;
        SpecialType special;

        AdvertSource advertsource;
        /// <summary>
        /// Must be called before the reward is claimed, or RewardForAd grants whatever was stored
        /// earlier.
        /// </summary>
        public void SetNextSpecial(SpecialType _special, int Secs)
        {
            S = Secs * 2;
            special = _special;
        }

        public void RewardForAd(Player player)
        {
            if (advertsource == AdvertSource.Specials_PopUp)
            {
                int s;
                this.getNextSpecialType(out s);
                player.specials_active.AddSpecial(special, s, player);
            }
        }

        public SpecialType getNextSpecialType(out int So)
        {
            So = -(S/2);
            return special;
        }

        public void WatchAdvertNowFromSpecial()
        {
            // Does nothing while an advert is already pending, so the source stays as first set.
            if (!WaitingToWatchAdvert)
            {
                WaitingToWatchAdvert = true;
                advertsource = AdvertSource.Specials_PopUp;
            }
        }

    }
}
