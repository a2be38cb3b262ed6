/*
 * Four tweet sources valued 0 to 3, with Audience last.
 */
namespace CampaignClicker.PlayerDir
{
    enum TweetSource
    {
        Hillary,
        Trump,
        Sanders,
        Audience
    }
}
