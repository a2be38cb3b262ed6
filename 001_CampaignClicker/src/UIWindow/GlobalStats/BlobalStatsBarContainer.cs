/*
 * Declares an empty class whose parameterless constructor does nothing, so it holds no state or
 * behaviour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using CampaignClicker.PlayerDir;
using CampaignClicker.Server;

namespace CampaignClicker.UIWindow.GlobalStats
{
    class BlobalStatsBarContainer
    {

        public BlobalStatsBarContainer()
        {
     
        }
    }
}
