namespace BrasaVel
{
    /// <summary>
    /// The social platforms a player can sign in to; its value indexes the per-platform achievement holders and is saved with each SocialPair.
    /// </summary>
    public enum SocialType
    {
        IOS_GameCentre,
        GooglePlayServices,
        Steam,
        Facebook,
        PhoneNumber,
        None
    }
}
