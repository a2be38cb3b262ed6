/*
 * Sign-in states; None is the first member, so it is the default.
 */
namespace BrasaVel
{
    public enum SocialSignInStateAndeErrors
    {
        None,
        SigningIn,
        SignInSuccess,
        SigninInFailed
    }
}
