/*
 * Returns null for every graphics device.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BrasaVel.ScreenGrab
{
	internal class ScreenGrabWindows
	{
		public Texture2D GetScreenShotNow(GraphicsDevice gfxdevice)
		{
			return null;
		}
	}
}
