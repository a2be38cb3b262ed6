// the tests drive the Android screen grab, which the part keeps internal
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
