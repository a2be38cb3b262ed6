/*
 * Lists 18 currency kinds valued 0 to 17 in declaration order, with Gold first; None is 18, and
 * there is no Count member.
 */
namespace CampaignClicker.GameWindow.GoldRenderer
{
    enum CurrencyType
    {
        Gold,
        Amthyst,
        Mithril,
        Ruby,
        Platinum,
        Diamonds,
        Orichalcum,
        Sapphire,
        Adamantium,
        Topaz,
        Rhodium,
        Neutronium,
        Thunderbolt_Iron,
        CrystalSkulls,
        Unobtainium,
        Plutonium,
        Antimatter,
        Knowledge,
        None
    }
}
