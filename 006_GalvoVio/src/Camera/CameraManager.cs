using Microsoft.Xna.Framework;

namespace GalvoVio.Camera
{
	/// <summary>
	/// moves the camera (Galvovio.WorldOriginandScale: X,Y position, Z zoom) toward Galvovio.TargetWorldOriginandScale through Galvovio.CameraLerper.
	/// </summary>
	public static class CameraManager
	{
		public static bool isCameraUpdateEnabled = true;

		public static void SetCameraPositionWithLerp(Vector3 PositionAndScale, float LerpSpeed, bool ForceResetSpeed)
		{
			Galvovio.TargetWorldOriginandScale = PositionAndScale;
			Galvovio.CameraLerper.SetLerp(true, Galvovio.WorldOriginandScale, PositionAndScale, LerpSpeed, ForceResetSpeed);
		}

		public static void HardSetCameraPosition(Vector3 PositionAndScale, bool UpdateEdges = true)
		{
			Galvovio.WorldOriginandScale = PositionAndScale;
			Galvovio.TargetWorldOriginandScale = PositionAndScale;
			Galvovio.CameraLerper.SetLerp(true, PositionAndScale, PositionAndScale, Galvovio.CameraLerper.MultiplySpeed, true);
			if (UpdateEdges)
			{
				UpdateCameraEdgesInWorldSpace();
			}
		}

		public static void SetZoomOriginToExactLocation(Vector2 ZoomOrigin)
		{
			Galvovio.ZoomOrigin = ZoomOrigin;
		}

		public static void UpdateCamera(float DeltaTime)
		{
			Galvovio.WorldOriginMovementThisFrame = Vector2.Zero;
			if (!isCameraUpdateEnabled)
			{
				return;
			}

			Vector3 Before = Galvovio.WorldOriginandScale;
			//the game may move the camera or its target directly: lerp from where it is now to where it should be
			Galvovio.CameraLerper.Value = Galvovio.WorldOriginandScale;
			if (Galvovio.CameraLerper.TargetValue != Galvovio.TargetWorldOriginandScale)
			{
				Galvovio.CameraLerper.SetLerp(false, Before, Galvovio.TargetWorldOriginandScale, Galvovio.CameraLerper.MultiplySpeed);
			}
			Galvovio.CameraLerper.UpdateLerpHandler(DeltaTime);
			Galvovio.WorldOriginandScale = Galvovio.CameraLerper.Value;
			Galvovio.WorldOriginMovementThisFrame = new Vector2(Galvovio.WorldOriginandScale.X - Before.X, Galvovio.WorldOriginandScale.Y - Before.Y);
		}

		/// <summary>
		/// the world coordinates at the reference screen's left/right (X,Y of CamLeftRightInWorldSpace) and top/bottom edges.
		/// </summary>
		public static void UpdateCameraEdgesInWorldSpace()
		{
			Vector2 TopLeft = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero);
			Vector2 BottomRight = RenderMath.TranslateScreenSpaceToWorldSpace(Galvovio.ReferenceScreenRes);
			Galvovio.CamLeftRightInWorldSpace = new Vector2(TopLeft.X, BottomRight.X);
			Galvovio.CamTopBottomInWorldSpace = new Vector2(TopLeft.Y, BottomRight.Y);
		}
	}
}
