/*
 * Names the audience groups; Count is 5, and None comes after it as 6.
 */
namespace CampaignClicker.GameWindow.Characters.Citizens
{
    enum AudienceType
    {
        AmericanCitizen,
        SecretSevrice,
        Press,
        HillaryBannerGuys,
        TrumpBannerGuys,
        Count,
        
        None
    }
}
