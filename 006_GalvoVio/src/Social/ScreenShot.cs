/*
 * Declares an empty internal class with a constructor that does nothing.
 */
namespace GalvoVio.Social
{
   internal class ScreenShot
    {
       public ScreenShot()
       {
       }
    }
}
