/*
 * Five target scales, from City to Star, with None as 5.
 */
namespace CampaignClicker.Objectives
{
    enum ObjectiveTargetType
    {
        City,
        State,
        Country,
        Planet,
        Star,
        None
    }
}
