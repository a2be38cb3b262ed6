/*
 * Names the six scripted cut scenes; there is no Count member, and None is 6.
 */
namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters.SecretServiceGuy
{
    enum CampaignClickerCutSceneName
    {
        GameIntro_FirstPlay,
        TutorialFirstTap,
        TwitterBird,
        PremiumCurrency,
        RevealOpponent,
        GlobalVotes,
     
        None
    }
}
