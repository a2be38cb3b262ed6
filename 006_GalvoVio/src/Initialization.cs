/*
 * Brings up the rendering layer and its global state in two phases. The first sets up split screen
 * and orientation tracking from the device manager and window. The second sets the platform flag,
 * flashing, screen size and ratio, zoom origin and a camera lerper at rest.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Android.OS;
using Android.Widget;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalvoVio
{
	public class Initialization
	{
		public static void InitializeGalvovioRendering(GraphicsDeviceManager graphicsDeviceManager, GameWindow gameWindow)
		{
			GalvoVio.Rendering.SplitScreenControler.InitializeSplitScreen(graphicsDeviceManager);

			// Must be stored before the next two lines, because the landscape check below reads
			// the device back through this static.
			GalvoVio.Orientation.refGraphicsDeviceManager = graphicsDeviceManager;
			GalvoVio.Orientation.AttachOrientationListener(gameWindow);
			GalvoVio.Orientation.UpdateOrientationLandscapeFlagNow(Orientation.refGraphicsDeviceManager.GraphicsDevice);
		}

		public static void InitializeGalvoVio(GraphicsDevice GraphicsDevice)
		{
			GalvoVio.Flags.SetPlatform(); // must set platform to create correct renderer
			GalvoVio.Objects.FlashingAlpha.InitializeFlashing();

			GetScreenResolution( GraphicsDevice );

			// For a 1024 x 768 reference this gives (512, 384), the screen centre.
			GalvoVio.Galvovio.ZoomOrigin = 0.5f * GalvoVio.Galvovio.ReferenceScreenRes;

			GalvoVio.Galvovio.TargetWorldOriginandScale = new Microsoft.Xna.Framework.Vector3(0f, 0f, 1f);
			GalvoVio.Galvovio.WorldOriginandScale = GalvoVio.Galvovio.TargetWorldOriginandScale;
			GalvoVio.Galvovio.CameraLerper = new GalvoVio.Lerp.LerpHandler_Vector3();
			// Start and target are the same value, so the camera begins at rest until a new target
			// is set.
			GalvoVio.Galvovio.CameraLerper.SetLerp(SetStartingSize: true,
												StartSize: GalvoVio.Galvovio.WorldOriginandScale,
												TargetSize: GalvoVio.Galvovio.WorldOriginandScale,
												SpeedMult: 3f,
												ForceResetSpeed: false);

			// 1024 x 768 is our reference point with BaseUpwardsDiff at 1.7777778 and BaseDown being 0.5625
			GalvoVio.Galvovio.BaseUpwardsDifferentialBetweenRotations = 1.7777778f;
			// The two factors are reciprocals: 1.7777778 × 0.5625 ≈ 1.
			GalvoVio.Galvovio.BaseDownwardsDifferentialBetweenRotations = 0.5625f;

			// 4/3 equals 1024/768, and 3/4 is its inverse.
			GalvoVio.Galvovio.X_YMultiplier_ForcreatingSomething768X1024_AndExpectingItToBeTheFullScreenInPortrait = new Microsoft.Xna.Framework.Vector2(4f/3f, 3f/4f);
		}

		public static void GetScreenResolution(GraphicsDevice GraphicsDevice)
		{
			// The back buffer size has to be stored first, since the ratio setup runs right after
			// it.
			Game1.ScreenResolution = new Microsoft.Xna.Framework.Vector2(GraphicsDevice.PresentationParameters.BackBufferWidth, GraphicsDevice.PresentationParameters.BackBufferHeight);
			RenderMath.SetUpScreenRatio();
		}
	}
}
