/*
 * Declares an empty environment type with only a parameterless constructor.
 */
using CampaignClicker.UIWindow.Jobs.JobData;

namespace CampaignClicker.GameWindow.World.WorldData
{
    class Environments
    {
        public Environments()
        {

        }
    }
}
