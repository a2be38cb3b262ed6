/*
 * Maps a requested audience type to one the pool builds: SecretSevrice passes through, and every
 * other value, including None, becomes AmericanCitizen.
 */
namespace CampaignClicker.GameWindow.Characters.Citizens
{
    internal class CitizenSpawner
    {
        public CitizenSpawner()
        {

        }
        public AudienceType getaudience(AudienceType AudienceType)
        {
            if (AudienceType == AudienceType.SecretSevrice)
            {
                return AudienceType.SecretSevrice;
            }
            return AudienceType.AmericanCitizen;
        }
    }
}
