/*
 * Stores a captured texture under the reference name ScreenShotPack uses for lookups, plus a save
 * flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BrasaVel.ScreenGrab
{
	internal class ScreenShot
	{
		public Texture2D texture;
		public string ReferenceName;
		bool WillSave;
		
		public ScreenShot(Texture2D _texture, string _ReferenceName, bool _WillSave)
		{
			texture = _texture;
			ReferenceName = _ReferenceName;
			WillSave = _WillSave;
		}
	}
}
