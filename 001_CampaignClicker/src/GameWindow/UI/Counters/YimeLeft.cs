/*
 * Declares an empty class with an empty constructor and no state.
 */
namespace CampaignClicker.GameWindow.UI.Counters
{
    class YimeLeft
    {
        public YimeLeft()
        {

        }
    }
}
