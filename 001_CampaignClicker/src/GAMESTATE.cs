namespace CampaignClicker
{
    // The screens Game1 runs; GameStateManager sets up each *SetUp state once and then moves to its running state.
    enum GAMESTATE
    {
        /// <summary>
        /// SplashScreen is the first running state. None marks no state.
        /// </summary>
        None,
        SplashScreen,
        Mr_MRsSetting,
        MainGameSetUp,
        mainGame,
        WhiteHouseSetUp,
        WhiteHouse,
        NewVoteGotSetUp,
        NewVoteGot,
        CampaignFailedSetUp,
        CampaignFailed,
        /// <summary>
        /// Entered from AdvertisingPlayer through a fade, on the Steam build or with endless
        /// tokens.
        /// </summary>
        PCAdvertManagerSetUp,
        PCAdvert
    }
}
