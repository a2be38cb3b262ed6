/*
 * A pooled floating "+coins" label. Activate resets it at a tap point, and the update drifts it up
 * and slightly sideways, starting to fade it after 0.8 time units. Once fully transparent it marks
 * itself inactive, so TapRenderer can reuse it.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Game;
using GalvoVio.Rendering;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Objects;
using GalvoVio.Text;

namespace CampaignClicker.GameWindow.Clicks
{
	internal class ClickRenderObject : GameObject
	{
		Vector2 Direction;

		float Timer;

		string TextToDraw;

		float VerticalSpeed;

		public void Activate(Vector2 SpawnPoint,int Coins)
		{
			bActive = true;

			// Horizontal drift is random in -10..10 with a fixed upward -25, and the update
			// multiplies both by VerticalSpeed.
			Direction = new Vector2(MathStuff.getRandomFloat (-10, 10,Game1.Rnd),-25);

			Timer = 0;

			SetAlpha (false, 0.1f, 0,1);

			vLocation = SpawnPoint;

			scale = SnappedPixelScale.TextScaleThree;

			TextToDraw = "+" + Coins.ToString ();
			// Centres the text on the tap by shifting left half its measured width at the current
			// scale, then raises it 20.
			vLocation.X -= AssetContainer.OutlineFont.MeasureString (TextToDraw).X * .5f * scale;
			vLocation.Y -= 20;

			SetPositionsOnRotate ();
		}

		public void UpdateClickRenderObject(float DeltaTime)
		{
			if (bActive)
			{
				UpdateColours (DeltaTime);

				vLocation += Direction * DeltaTime * VerticalSpeed;

				Timer += DeltaTime;

				// The fTargetAlpha > 0 check keeps the fade from restarting every frame.
				if (Timer > 0.8f && fTargetAlpha > 0)
				{
					SetAlpha (true, 0.3f, 1,0);
				}

				if (fTargetAlpha == 0 && fAlpha == 0)
				{
					bActive = false;
				}
			}
		}

		public void DrawClickRenderObject(Vector2 Offset)
		{
			if (bActive)
			{
				TextFunctions.DrawTextWithDropShadow (TextToDraw, scale, vLocation + Offset, GetColour (), fAlpha, AssetContainer.OutlineFont, AssetContainer.pointspritebatch, false, false);
			}
		}

		/// <summary>
		/// Recomputes scale and drift speed for the orientation; Activate also calls it so a reused
		/// label gets current values.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			scale = OrientationMath.GetResolutionSnappedScaleToMatchRotation (2f);
			VerticalSpeed = OrientationMath.GetFloatToMatchLowerRotation (7);
		}
	}
}
