/*
 * One public tutorial kind; Count is 1 and None is 2.
 */
namespace CampaignClicker.PlayerDir
{
    public enum TUTORIALTYPE
    {
        CanShowAdverts,
        Count,
        None
    }
}
