/*
 * Captures a frame on Android by redirecting drawing into a render target, then either hands that
 * target back as a texture or writes it to a PNG file that can then be shared. TakeScreenShot must
 * come before any other call, and ShareScreenShot acts only after SaveScreenShot.
 */
using System;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.IO;
using Java.IO;
using BrasaVel.Share;

namespace BrasaVel.ScreenGrab
{
	internal class ScreenGrabAndroid
	{
		private RenderTarget2D screenshot;
		string dir;
		int name;
		bool sharing = false;

		/// <summary>
		/// The file name is a random number from 0 to 999999 in the public Pictures folder.
		/// FileMode.Create on save overwrites an earlier file with the same number. The target
		/// matches the display size, and everything drawn next lands in it.
		/// </summary>
		public void TakeScreenShot(GraphicsDevice gd)
		{
			dir = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).ToString();
			Random randngenerator = new Random ();
			name = randngenerator.Next (0, 1000000);
			screenshot = new RenderTarget2D(gd, gd.DisplayMode.Width, gd.DisplayMode.Height);   
			gd.SetRenderTarget(screenshot);
		}

		/// <summary>
		/// Restores drawing to the back buffer and returns the target itself; the caller takes over
		/// the texture.
		/// </summary>
		public Texture2D GetScreenShotNow(GraphicsDevice gd)
		{
			gd.SetRenderTarget (null);
			return screenshot;
		}

		/// <summary>
		/// The target is disposed after writing, so it cannot also be fetched with
		/// GetScreenShotNow.
		/// </summary>
		public void SaveScreenShot(GraphicsDevice gd)
		{
			gd.SetRenderTarget (null);

			using (FileStream stream = new FileStream(dir + "/" + name + ".png", FileMode.Create))
			{
				screenshot.SaveAsPng(stream, screenshot.Width, screenshot.Height);
				screenshot.Dispose ();
			}
			sharing = true;
		}

		public void ShareScreenShot()
		{
			// The flag makes the share fire once per saved file.
			if (sharing) {
				GenericShareAndroid shareandroid = new GenericShareAndroid ();
				shareandroid.ShareImage (dir, name + ".png");
				sharing = false;
			}
		}
	}
}
