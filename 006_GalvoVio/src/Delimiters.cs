using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{
	public class Delimiters
	{

		public static readonly string g_saveLoadPerQueueDelim = "Ɉ";
		public static readonly string g_saveLoadObjectDelim = "ʘ";

	}
}
