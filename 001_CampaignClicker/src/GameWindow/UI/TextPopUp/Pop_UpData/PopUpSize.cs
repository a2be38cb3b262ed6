namespace CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData
{
    /// <summary>
    /// Normal is 0 and so the default size.
    /// </summary>
    enum PopUpSize
    {
        Normal,
        Big,
        ReallyBig,
        FullScreen
    }
}
