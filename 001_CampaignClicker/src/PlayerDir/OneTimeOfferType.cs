/*
 * Two one-time offers; Count is 2 and None is 3.
 */
namespace CampaignClicker.PlayerDir
{
    enum OneTimeOfferType
    {
        Bill_And_Palin,
        Eagle,
        Count,
        None
    }
}
