namespace CampaignClicker.Localization
{
    // Rows of the language CSV after the StringID rows; Localization.TextCount is the table size to set up with.
    enum WordID
    {
        OK = CampaignClicker.TextID.Count,
        YESBIG,
        NOBIG,
        BUY,
        TAKEIT,
        Count
    }

    enum LocKey
    {
        TutorialTwo_ExplainPartyVoting = WordID.Count,
        TutorialThree_TheGameUsesRealQuotes,
        Count
    }
}

namespace CampaignClicker
{
    enum TextID
    {
        NoAffinity = CampaignClicker.Localization.Languages.StringID.Count,
        GoodCapitalized,
        EvilCapitalized,
        Count
    }
}
