/*
 * Lists the visual states of a tab button and the kinds of tab.
 */
namespace CampaignClicker.UIWindow.Tabs
{
    internal enum ButtonState { Selected, Unselected_ButOtherSelected_Dark, Unselected_NothingToDo, Unselected_HasAction, }
    /// <summary>
    /// Count = 6 real tabs; None and NothingPressed lie past it.
    /// </summary>
    internal enum TABTYPE { Buildings, Upgrades, Ascend_DoLandslide, GlobalVotes_MultiplayerStatus, Trophies, Options, Count, None, NothingPressed }
}
