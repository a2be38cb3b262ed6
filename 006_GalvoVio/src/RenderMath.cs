using Microsoft.Xna.Framework;
using GalvoVio.Rendering;

namespace GalvoVio
{
	/// <summary>
	/// Screen space is the 1024 x 768 reference screen (Galvovio.ReferenceScreenRes); Reposition/Rescale take it to real pixels.<br/>
	/// World space is seen through the camera Galvovio.WorldOriginandScale (X,Y = camera position, Z = zoom); the world's origin sits on Galvovio.ZoomOrigin
	/// (the stage's centre on the floor line: the candidate at X 0, runners coming on from negative X on the left), zooming about it.<br/>
	/// World offset distance space adds depth: an object's ZDepth_Inverted (1 near, 0 at the horizon) is how much of the camera movement it follows.
	/// </summary>
	public static class RenderMath
	{
		public static void SetUpScreenRatio()
		{
			Vector2 Res = Game1.ScreenResolution;
			Vector2 Ref = Galvovio.ReferenceScreenRes;
			OrientationMath.CalculatAspectRatios(Res);

			//how much taller a reference unit must be drawn to stay square on this screen
			float Upwards = (Res.X / Res.Y) / (Ref.X / Ref.Y);
			Galvovio.ScreenRatioUpwardsMultiplier = new Vector2(Upwards);
			Galvovio.ScreenRationReductionMultiplier = new Vector2(1f / Upwards);

			//the same against the reference portrait screen (768 x 1024)
			float PortraitUpwards = (Res.Y / Res.X) / (Ref.X / Ref.Y);
			Galvovio.Portrait_ScreenRatioUpwardsMultiplier = new Vector2(PortraitUpwards);
			Galvovio.Portrait_ScreenRationReductionMultiplier = new Vector2(1f / PortraitUpwards);
			Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant = Orientation.IsLandscape ? 1f : PortraitUpwards;
			Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant = Orientation.IsLandscape ? 1f : 1f / PortraitUpwards;
		}

		/// <summary>reference screen position (or scale vector) to pixels</summary>
		public static Vector2 Reposition(Vector2 Location)
		{
			return Location * Game1.ScreenResolution / Galvovio.ReferenceScreenRes;
		}

		/// <summary>reference screen scale to pixels</summary>
		public static float Rescale(float Scale)
		{
			return Scale * Game1.ScreenResolution.X / Galvovio.ReferenceScreenRes.X;
		}

		public static Vector2 TranslateWorldSpaceToScreenSpace(Vector2 WorldLocation)
		{
			return TranslateWorldSpaceCustomeScaleToScreenSpace(WorldLocation, Galvovio.WorldOriginandScale.Z);
		}

		public static Vector2 TranslateWorldSpaceCustomeScaleToScreenSpace(Vector2 WorldLocation, float WorldScale)
		{
			return ToScreen(WorldLocation, Vector2.One, WorldScale);
		}

		public static Vector2 TranslateScreenSpaceToWorldSpace(Vector2 ScreenLocation)
		{
			return ToWorld(ScreenLocation, Vector2.One);
		}

		public static Vector2 TranslateWorldOffsetDistanceToScreenSpace(GameObject gameobject, bool XOnly = false, bool YOnly = false, float OffsetInWorldSpaceX = 0, float OffsetInWorldSpaceY = 0)
		{
			return TranslateWorldOffsetDistanceToScreenSpace(gameobject.vLocation + new Vector2(OffsetInWorldSpaceX, OffsetInWorldSpaceY), gameobject.ZDepth_Inverted, XOnly, YOnly);
		}

		internal static Vector2 TranslateWorldOffsetDistanceToScreenSpace(Vector2 WorldLocation, float ZDepthInverted, bool XOnly, bool YOnly)
		{
			return ToScreen(WorldLocation, DepthFollow(ZDepthInverted, XOnly, YOnly), Galvovio.WorldOriginandScale.Z);
		}

		public static Vector2 TranslateScreenSpaceToWorldOffsetDistanceSpace(Vector2 ScreenLocation, float ZDepth, bool XOnly = false, bool YOnly = false)
		{
			return ToWorld(ScreenLocation, DepthFollow(1 - ZDepth, XOnly, YOnly));
		}

		/// <summary>
		/// adds to Location.Y the world height that sits on the horizon (the zoom origin's line) for an object at ZDepth.
		/// </summary>
		public static void SetToHorizonRelativeForOffsetZoomOrigin(ref Vector2 Location, float ZDepth)
		{
			Location.Y += TranslateScreenSpaceToWorldOffsetDistanceSpace(Galvovio.ZoomOrigin, ZDepth).Y;
		}

		//XOnly: depth slows only the horizontal follow of the camera; YOnly: only the vertical
		static Vector2 DepthFollow(float ZDepthInverted, bool XOnly, bool YOnly)
		{
			return new Vector2(YOnly ? 1 : ZDepthInverted, XOnly ? 1 : ZDepthInverted);
		}

		static Vector2 ToScreen(Vector2 WorldLocation, Vector2 Follow, float WorldScale)
		{
			Vector2 Camera = new Vector2(Galvovio.WorldOriginandScale.X, Galvovio.WorldOriginandScale.Y) * Follow;
			return Galvovio.ZoomOrigin + (WorldLocation - Camera) * WorldScale;
		}

		static Vector2 ToWorld(Vector2 ScreenLocation, Vector2 Follow)
		{
			Vector2 Camera = new Vector2(Galvovio.WorldOriginandScale.X, Galvovio.WorldOriginandScale.Y) * Follow;
			return (ScreenLocation - Galvovio.ZoomOrigin) / Galvovio.WorldOriginandScale.Z + Camera;
		}
	}
}
