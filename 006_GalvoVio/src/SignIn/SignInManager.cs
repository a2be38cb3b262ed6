/*
 * Declares an empty internal class whose constructor does nothing.
 */
namespace GalvoVio.SignIn
{
   internal class SignInManager
    {
       public SignInManager()
       {
       }
    }
}
