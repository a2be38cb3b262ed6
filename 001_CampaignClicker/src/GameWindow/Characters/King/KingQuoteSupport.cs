/*
 * Two enums classify a spoken quote: how it bears on a candidate, and which kind of speaker says
 * it.
 */
namespace CampaignClicker.GameWindow.Characters.King
{
    enum QUoteSupport
    {
        SupportsThisCandidate,
        Neutral,
        MakesThisCandidateLookNotSoGreat
    }
    enum QuoteTypeBeingSaid
    {
        Presidentdude,
        AudiencePeoples,
        FamousSpecialCameo,
        None
    }
}
