/*
 * None is last and is what MusicManager.CurrentSong holds between songs.
 */
namespace CampaignClicker.Audio
{
    enum SongTitle
    {
        CampaignOrchestra01,
        ElectorialVistory,
        FreedomFighters,
        GameMaster_StandUp_MetalV,
        GameMaster_StandUp_Acoustic,
        GameMaster_Eagle,
        None
    }
}
