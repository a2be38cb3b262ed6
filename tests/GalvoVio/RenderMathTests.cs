using GalvoVio;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests.GalvoVioTests
{
	[Collection("Engine")]
	public class RenderMathTests
	{
		[Fact]
		public void TapsMapToTheWorldThroughTheCameraAndBack()
		{
			Engine.SetUp();
			GalvoVio.Camera.CameraManager.HardSetCameraPosition(new Vector3(300, -200, 2));
			Vector2 screen = RenderMath.TranslateWorldSpaceToScreenSpace(new Vector2(400, 100));
			// The world point minus the camera position is (100, 300). Times zoom 2 that is (200,
			// 600). Plus the zoom origin (512, 384) that gives (712, 984).
			Assert.Equal(new Vector2(712, 984), screen);
			Assert.Equal(new Vector2(400, 100), RenderMath.TranslateScreenSpaceToWorldSpace(screen));
			// the world's origin sits on the screen's zoom origin, which looks at the camera's position; the horizon (ZDepth 1) ignores the camera
			Assert.Equal(new Vector2(300, -200), RenderMath.TranslateScreenSpaceToWorldSpace(Galvovio.ZoomOrigin));
			Assert.Equal(Vector2.Zero, RenderMath.TranslateScreenSpaceToWorldOffsetDistanceSpace(Galvovio.ZoomOrigin, 1));
			// The left edge is the camera X minus half the 1024 width over zoom 2: 300 - 256. The
			// top edge is the camera Y minus half the 768 height over zoom 2: -200 - 192.
			Assert.Equal(new Vector2(300 - 256, -200 - 192), Galvovio.CamLeftRightInWorldSpace.X * Vector2.UnitX + Galvovio.CamTopBottomInWorldSpace.X * Vector2.UnitY);

			// on a 1920 x 1080 window the reference screen stretches to it; a square stays square when its height is raised by the aspect difference
			Game1.ScreenResolution = new Vector2(1920, 1080);
			RenderMath.SetUpScreenRatio();
			Assert.Equal(new Vector2(1920, 1080), RenderMath.Reposition(Galvovio.ReferenceScreenRes));
			Assert.Equal(1.875f, RenderMath.Rescale(1));
			// The width ratio is 1920 / 1024 = 1.875 and the height ratio is 1080 / 768 = 1.40625,
			// and 1.875 / 1.40625 = 4/3.
			Assert.Equal(4f / 3f, Galvovio.ScreenRatioUpwardsMultiplier.Y, 4);
		}
	}
}
