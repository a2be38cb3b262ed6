using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GalvoVio
{
	public class ExceptionHandler
	{
		public static void ThrowException(string Error)
		{
		}
	}
}
