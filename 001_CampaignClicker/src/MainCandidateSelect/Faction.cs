/*
 * Four sides; None is 2, not 0, so an unset Faction reads as the first member.
 */
namespace CampaignClicker.MainCandidateSelect
{
    enum Faction
    {
        Democrat_Clinton_Left,
        Republican_Trump_Right,
        None,
        Neutral_SpecialCharacter
    }
}
