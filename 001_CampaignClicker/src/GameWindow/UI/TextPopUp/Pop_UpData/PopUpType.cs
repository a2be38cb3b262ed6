/*
 * Names the 30 kinds of text pop-up, valued 0 to 29, with IAPBoosts last.
 */
namespace CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData
{
    enum PopUpType
    {
        /// <summary>
        /// There is no None member, so an unset PopUpType field reads as LockedBuilding, the zero
        /// value.
        /// </summary>
        LockedBuilding,
        BuildingInfo,
        JobProgress,
        BuyUpgrade,
        Achievement,
        WatchAdvert,
        AdvertError,
        AdvertCancelled,
        Advert_ForSpecial_Complete,
        RateGame,
        AboutGlobalBars,
        AboutAldezo,
        DayIsOver,
        IAP,
        IAPOK,

        PremiumCurrencyInfo,
        TimeTravelIAP,
        PostVoteCoinGetReveal,
        CandidateSelect,
        SpendMultipliersToUnlockCandidate,
        RevealCandidateJustUnlocked,
        ExitGame,
        HelpAndAbout,

        UseEagle,
        IAPInfo,
        UpgradePowerUpMultiplier,
        ObjectiveMilestone,
        TimeLimitInfo,
        MapScreen,
        IAPBoosts
    }
}
