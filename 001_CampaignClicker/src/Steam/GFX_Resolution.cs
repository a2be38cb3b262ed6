/*
 * Eight window sizes written as _width_height names, then FullScreen as 8.
 */
namespace CampaignClicker.Steam
{
    enum GFX_Resolution { _800_600, _1024_768, _1366_768, _1440_900, _1600_900, _1280_1024, _1680_1050, _1920_1080, FullScreen }
}
