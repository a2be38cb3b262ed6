/*
 * Lists the 13 heroes, valued 0 to 12; Count is 13 and None is 14, so new heroes belong above
 * Count.
 */
namespace CampaignClicker.HeroesOfTime.HeroesOfTimeCharacters
{
    enum HeroOfTime
    {
        RobinHood,
        Newton,
        Merlin,
        Dracula,
        Bowie,

        Genghiskhan,
        VikingEric,
        Zoro,
        Beowulf,
        IronGiant,

        HattoriHanzo,
        BlackBeard,
        MarieCurie,

        Count,

        None
    }
}
