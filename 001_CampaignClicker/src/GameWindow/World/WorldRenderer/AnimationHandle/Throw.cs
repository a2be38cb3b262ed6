/*
 * An empty class with only a parameterless constructor; it holds no state and does nothing.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
	internal class Throw
	{
		public Throw()
		{
		}
	}
}
