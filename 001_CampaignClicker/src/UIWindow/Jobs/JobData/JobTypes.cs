/*
 * Lists the stages a job target can mark and the classes a job can belong to, each numbered from
 * zero in the order declared.
 */
namespace CampaignClicker.UIWindow.Jobs.JobData
{
    enum JobTarget
    {
        Started,
        Finished,
        FinishedGood,
        FinishedEvil,
        None 
    }

    enum JobType_Class
    {
        BaseCastle,
        Alchemist,
        Warlord,
        Rogue,
        Bard,
        Ranger,
        Sorcerer,
        Hero,
        Industrialist,
        Viking,
        Vampire,
        Ninja,
        Pirate,
        AtomicScience,

        /// <summary>
        /// Count = 14. The classes before it follow the same order as the class groups in
        /// BuildingType.
        /// </summary>
        Count ,
        None,
    }

}
