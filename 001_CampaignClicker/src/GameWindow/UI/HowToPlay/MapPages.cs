/*
 * Five map pages, so Count is 5 and None is 6.
 */
namespace CampaignClicker.GameWindow.UI.HowToPlay
{
    enum MapPages
    {
        Wyoming,
        USA,
        World,
        SolarSystem,
        Stars,

        Count,

        None
    }
}
