/*
 * One advert source, Specials_PopUp, at 0, and None at 1.
 */
namespace CampaignClicker.PlayerDir
{
    enum AdvertSource
    {
        Specials_PopUp,
        None
    }
}
