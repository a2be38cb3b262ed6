/*
 * Draws a black rectangle stretched from a white pixel and shifted by the UI slide offset, and
 * re-anchors it whenever the screen orientation flips.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.GameWindow.World;

namespace CampaignClicker.UIWindow
{
	internal class BlackOut:GameObject
	{
		private Vector2 Vscale;

		private UI_Frame PortraitFrame;
		private UI_Frame LandscapeFrame;
		public BlackOut()
		{
			// The centred origin set here is replaced straight away by SetPositionsOnRotate.
			DrawRect = Game1.WHitePixelRect;
			SetDrawOriginToCentre();
			SetAllColours(0, 0, 0);
			SetPositionsOnRotate();
		}

		/// <summary>
		/// Both orientations use a scale of 1024 by 768. Only the origin and location change, and
		/// portrait places the rectangle at the bottom of the reference resolution.
		/// </summary>
		private void SetPositionsOnRotate()
		{
			if (Orientation.IsLandscape)
			{
				DrawOrigin = new Vector2(1, 0);
				Vscale = new Vector2(1024,768);
				vLocation = Vector2.Zero;
			}
			else
			{
				DrawOrigin = new Vector2(0, 0);
				Vscale = new Vector2(1024, 768);
				vLocation = new Vector2(0, Galvovio.ReferenceScreenRes.Y);
			}
		}
		public void UpdateBlackOut()
		{
			if (Orientation.RotationFlippedThisFrame)
			{
				SetPositionsOnRotate();
			}
		}

		public void DrawBlackOut()
		{
			Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, MobileUIHeightManager.MainScreenOffset, Vscale);
		}

		internal static string Token1 = "KygUPi";
		internal static string Token2 = "Jn0lTT";
	}
}
