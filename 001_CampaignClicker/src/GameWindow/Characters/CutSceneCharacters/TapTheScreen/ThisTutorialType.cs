/*
 * Five tutorial kinds, valued 0 to 4, with no None or Count member.
 */
namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters.TapTheScreen
{
    enum ThisTutorialType
    {
        TapToEarnVotes,
        Invest,
        VPS,
        CollectVotes,
        VotingEndsWhenTheTimerRundOut
    }
}
