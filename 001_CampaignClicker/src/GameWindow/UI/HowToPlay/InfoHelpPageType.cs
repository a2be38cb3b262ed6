/*
 * Names the eight help pages; Count is 8 and None is 9.
 */
namespace CampaignClicker.GameWindow.UI.HowToPlay
{
    enum InfoHelpPageType
    {
        Overview,
        Objective,
        Time,
        VotesPerSecond,
        Multipliers,
        GlobalLandslides,
        Twitter,
        Collection,

        Count,

        None
    }
}
