/*
 * Has only an empty constructor and no capture logic.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace BrasaVel.ScreenGrab
{
	public class ScreenGrabiOS
	{
		public ScreenGrabiOS ()
		{
		}
	}
}
