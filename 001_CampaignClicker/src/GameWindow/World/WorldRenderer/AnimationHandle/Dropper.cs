/*
 * Drops a piece from a random height 1150 to 1250 units above its rest point using a bounce
 * controller. It adds the controller's per-frame change to a stored position.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Particles;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
	internal class Dropper
	{
		private BounceController bouncer;
		private Vector2 Position;

		public Dropper(WorldPiece worlpiece)
		{
			Position = new Vector2(0, Game1.Rnd.Next(-1250, -1150));
			bouncer = new BounceController(Position, 0, 0, 0.390f, 0.5f, 350, Game1.Rnd.Next(1050, 1150), 5);
		}

		/// <summary>
		/// Only ever sets the flag to true, so one flag can be shared by several animators and
		/// reads as true if any of them is still active.
		/// </summary>
		public Vector2 UpdateDropper(float DeltaTime, ref bool StillAnimating)
		{
			if (bouncer.IsActive)
			{
				StillAnimating = true;
			}

			Position += bouncer.UpdateBounceController_GetChangeFromLastFrame(DeltaTime);

			return Position;
		}
	}
}
