/*
 * Declares a stateless class whose only member is an empty constructor.
 */
using GalvoVio;

using Microsoft.Xna.Framework;

namespace CampaignClicker.UIWindow.GlobalStats
{
    class GlobalStatsBar 
    {

        public GlobalStatsBar()
        { 

            
        }

    }
}
