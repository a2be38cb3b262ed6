using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{
	/// <summary>
	/// works out a BObject's pixel position, scale and culling in the main thread so PrecalculatedDraw only draws.
	/// </summary>
	public class GameObjectPositionCalculator
	{
		Vector2 DrawPosition;
		float DrawScale;
		bool IsOnScreen;

		public void SetPositions(BObject bobject, Vector2 Offset, bool CheckCull)
		{
			Set(bobject.vLocation + Offset, bobject.scale, CheckCull);
		}

		public void UpdateWorldOffsetDrawPositions(BObject bobject, Vector2 Offset, float WorldScale, bool CheckCull)
		{
			Set(RenderMath.TranslateWorldSpaceCustomeScaleToScreenSpace(bobject.vLocation + Offset, WorldScale) + CameraShake.CameraShakeOffset, bobject.scale * WorldScale, CheckCull);
		}

		public void UpdateWorldOffsetDistanceDrawPosition(BObject bobject, Vector2 Offset, float ZDepthInverted, bool XOnly, bool YOnly, bool CheckCull)
		{
			Set(RenderMath.TranslateWorldOffsetDistanceToScreenSpace(bobject.vLocation + Offset, ZDepthInverted, XOnly, YOnly) + CameraShake.CameraShakeOffset, bobject.scale * Galvovio.WorldOriginandScale.Z, CheckCull);
		}

		void Set(Vector2 ScreenLocation, float Scale, bool CheckCull)
		{
			DrawPosition = RenderMath.Reposition(ScreenLocation);
			DrawScale = RenderMath.Rescale(Scale);
			//the sprite's size is known only at draw time: keep anything within half a screen of the edges
			Vector2 Margin = Game1.ScreenResolution * 0.5f;
			IsOnScreen = !CheckCull || (DrawPosition.X > -Margin.X && DrawPosition.Y > -Margin.Y
				&& DrawPosition.X < Game1.ScreenResolution.X + Margin.X && DrawPosition.Y < Game1.ScreenResolution.Y + Margin.Y);
		}

		public void PrecalculatedDraw(SpriteBatch spritebatch, Texture2D texture, BObject bobject, Rectangle DrawRect)
		{
			if (IsOnScreen && bobject.fAlpha > 0)
			{
				spritebatch.Draw(texture, DrawPosition, DrawRect, bobject.GetColour() * bobject.fAlpha, bobject.Rotation, bobject.DrawOrigin, DrawScale, SpriteEffects.None, 0);
			}
		}
	}
}
