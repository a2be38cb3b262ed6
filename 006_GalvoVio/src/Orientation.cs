using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio
{
	/// <summary>
	/// landscape or portrait, decided by the shape of the window's back buffer. RotationFlippedThisFrame is true
	/// for the one frame after the shape changed (or a flip was asked for), when every SetPositionsOnRotate runs.
	/// </summary>
	public static class Orientation
	{
		public static GraphicsDeviceManager refGraphicsDeviceManager;

		public static bool IsLandscape = true;

		public static bool RotationFlippedThisFrame;

		static bool RotationToFlipNextFrame;

		public static void AttachOrientationListener(GameWindow gameWindow)
		{
			gameWindow.ClientSizeChanged += (sender, e) => SetRotationToFlipNextFrame();
			gameWindow.OrientationChanged += (sender, e) => SetRotationToFlipNextFrame();
		}

		public static void SetRotationToFlipNextFrame()
		{
			RotationToFlipNextFrame = true;
		}

		public static void SetRotationFlippedThisFrame(bool Flipped)
		{
			RotationFlippedThisFrame = Flipped;
		}

		public static void UpdateOrientationLandscapeFlagNow(GraphicsDevice graphicsDevice)
		{
			PresentationParameters pp = graphicsDevice.PresentationParameters;
			IsLandscape = pp.BackBufferWidth >= pp.BackBufferHeight;
		}

		public static void UpdateRotation(GraphicsDevice graphicsDevice)
		{
			bool WasLandscape = IsLandscape;
			UpdateOrientationLandscapeFlagNow(graphicsDevice);
			RotationFlippedThisFrame = RotationToFlipNextFrame || WasLandscape != IsLandscape;
			RotationToFlipNextFrame = false;

			if (RotationFlippedThisFrame)
			{
				Initialization.GetScreenResolution(graphicsDevice);
			}
		}
	}
}
