/*
 * Three Twitter modes; the default value is Both.
 */
namespace CampaignClicker.PlayerDir
{
    enum TwitterState
    {
        Both,
        CSVOnly,
        JustTwitter
    }
}
