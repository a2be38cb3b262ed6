/*
 * Six public languages; Language_MAX is 6, which is their count.
 */
namespace CampaignClicker.Localization
{
    public enum Language { English, German, Spanish, Portuguese, French, Italian, Language_MAX }

}
