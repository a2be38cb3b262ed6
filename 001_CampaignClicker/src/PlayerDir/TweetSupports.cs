/*
 * Five stances a tweet can back, valued 0 to 4.
 */
namespace CampaignClicker.PlayerDir
{
    enum TweetSupports
    {
        Democrat_Left,
        Republican_Right,
        Neutral,
        Hillary,
        bernie
    }
}
