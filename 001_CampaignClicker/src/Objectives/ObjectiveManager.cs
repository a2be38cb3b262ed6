/*
 * Declares an objective manager whose constructor does nothing and which holds no state.
 */
namespace CampaignClicker.Objectives
{
    class ObjectiveManager
    {
        public ObjectiveManager()
        {
            
        }

    }
}
