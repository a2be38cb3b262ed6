/*
 * Thirteen player stat flags valued 0 to 12; Count is 13, and there is no None, so an unset
 * StatsFlag reads as HasSharedToFaceBook.
 */
namespace CampaignClicker.PlayerDir
{
    enum  StatsFlag
    {
        HasSharedToFaceBook,
        HasSharedToTwitter,
        App_ViewedTDD,
        App_ViewedVikings,
        App_ViewedHPP,
        App_HasRatedGame, 
        HasShownRateOurGame,
        HasLinkedToTheLastVikings,
        HasLinkedToTinyDiceDungeon,
        HasLikedOnFacebook,
        HasPurchasedAtLeastOneFingerUpgrade,
        RevealedOpponent,
        HasShhownAdvertsTutorial,
        Count
    }
}
