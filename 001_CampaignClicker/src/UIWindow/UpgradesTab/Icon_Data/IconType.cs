/*
 * Lists the icon kinds: Box = 0, followed by ten cursors.
 */
namespace CampaignClicker.UIWindow.UpgradesTab.Icon_Data
{
    enum IconType
    {
        Box,
        Cursor1,
        CUrsor2,
        Cursor3,
        Cursor4,
        Cursor5,
        Cursor6,
        CUrsor7,
        Cursor8,
        Cursor9,
        Cursor10,
        /// <summary>
        /// Count = 11. Each cursor's value equals its number, from Cursor1 = 1 to Cursor10 = 10.
        /// </summary>
        Count,
    }

      
}
