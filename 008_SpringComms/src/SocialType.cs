/*
 * Social login types; Count is last, so its value 11 equals the number of real types.
 */
namespace Spring.Comms
{
    public enum SocialType
    {
        Selvanex,
        Facebook,
        PhoneNumber,
        Vikings_UID,
        EmailAddress,
        Game,
        None,
        Google,
        IOS,
        FriendCode,
        CampaignClicker_UID,
        Count
    }
}
