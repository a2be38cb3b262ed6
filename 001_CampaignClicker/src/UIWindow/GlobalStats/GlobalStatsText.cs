/*
 * Declares a stateless class whose only member is an empty constructor.
 */
using Microsoft.Xna.Framework;
using  GalvoVio;

namespace CampaignClicker.UIWindow.GlobalStats
{
   class GlobalStatsText 
    {
       public GlobalStatsText()
        {
            
        }

    }
}
