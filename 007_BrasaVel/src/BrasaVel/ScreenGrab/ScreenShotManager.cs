/*
 * Runs a screenshot as a small state machine across frames. TakeScreenShot only arms a request;
 * UpdatescreenshotstatusAfterBaseDraw, called once per frame after drawing, starts the capture on
 * one call and finishes it on the next. A finished shot is either saved and shared, or kept in the
 * in-memory pack for lookup by name.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace BrasaVel.ScreenGrab
{
	public class ScreenShotManager
	{
		/// <summary>
		/// Static, so every ScreenShotManager shares one capture in progress.
		/// </summary>
		internal static ScreenShotState screenshotstatus = ScreenShotState.None;
		private ScreenGrabiOS screengrabiOS;
		private ScreenGrabAndroid screenGrabAndroid;
        private ScreenGrabWindows screengrabwindows;
		private ScreenShotPack screenshotpack;


		private string NextShotName;
		public bool ImageSaved = false;
		bool NextScreenShotWillSave;

		public ScreenShotManager()
		{
			screenshotpack = new ScreenShotPack ();
			screengrabwindows = new ScreenGrabWindows ();
			screenGrabAndroid = new ScreenGrabAndroid ();
		}

		/// <summary>
		/// Returns false without queuing anything while another capture is still pending.
		/// </summary>
		public bool TakeScreenShot(string ReferenceName, bool SaveToDisc = false)
		{
			if (screenshotstatus != ScreenShotState.None)
				return false;
			NextShotName = ReferenceName;
			NextScreenShotWillSave = SaveToDisc;
			screenshotstatus = ScreenShotState.TakingShot;
			return true;
		}

		/// <summary>
		/// Frame 1 after a request (TakingShot) redirects the render target and sets ShotTaken, so
		/// frame 2's drawing goes into the grab. The call after frame 2 then saves or stores the
		/// shot and returns the state to None.
		/// </summary>
		public void UpdatescreenshotstatusAfterBaseDraw(GraphicsDevice gfxdevice)
		{
			if (screenshotstatus != ScreenShotState.None) 
			{
				if (screenshotstatus == ScreenShotState.ShotTaken) 
				{
					if (NextScreenShotWillSave)
					{
						screenGrabAndroid.SaveScreenShot (gfxdevice);
						screenGrabAndroid.ShareScreenShot ();
					}
					else
						screenshotpack.AddNewScreenShot (screenGrabAndroid.GetScreenShotNow (gfxdevice), NextShotName, false);
					screenshotstatus = ScreenShotState.None;
				}
				else
				{
					//the next frame is drawn into the grab
					screenGrabAndroid.TakeScreenShot (gfxdevice);
					screenshotstatus = ScreenShotState.ShotTaken;
				}
			}
		}

		public bool HasThisShot(string ReferenceName)
		{
			return screenshotpack.HasThisShot (ReferenceName);
		}

		/// <summary>
		/// Passing DeleteAfterRetrieval removes the entry, leaving the caller as the only holder of
		/// the texture.
		/// </summary>
		public Texture2D GetScreenShot(out bool FoundThisShot, string RefereneceName,bool DeleteAfterRetrieval = false)
		{
			return screenshotpack.GetSCreenShot (out FoundThisShot, RefereneceName, DeleteAfterRetrieval);
		}

	}
}
