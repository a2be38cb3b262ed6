/*
 * Count is last and sizes SoundEffectsManager's array, so new types go before it.
 */
namespace CampaignClicker.Audio
{
    enum SoundEffectType
    {
        BTNup,
        BTN_Small,
        BTN_SmallBack,
        BTN_SmallX2,
        BTN_TinyDownPitched,
        BTN_IpMedium,
        BuyButton,
        CoinSpawn,
        Balloon,
        Menu_Splash,
        Count
    }
}
