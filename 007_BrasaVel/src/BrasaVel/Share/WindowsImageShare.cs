/*
 * Offers a Windows image share that starts a process.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Diagnostics;

namespace BrasaVel.Share
{
	internal class WindowsImageShare
	{
		public WindowsImageShare ()
		{
		}


		public void ShareImage(Texture2D image)
		{
			// Starts explorer.exe with the argument -p; the image parameter is not read.
			System.Diagnostics.Process.Start ("explorer.exe", "-p");
		}

	}
}
