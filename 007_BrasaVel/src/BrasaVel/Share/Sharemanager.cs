/*
 * Coordinates a share request with ScreenShotManager through a static state that advances on each
 * UpdateShareManager call. A request moves None to WaitingToDoSCreenShotGrab. The next update asks
 * for a saved screenshot named ShareName and moves on to
 * WaitingForScreenShotToCompleteBeforeShare.
 */
using Microsoft.Xna.Framework.Graphics;
using BrasaVel.ScreenGrab;

namespace BrasaVel.Share
{
    public class Sharemanager
	{
		private AndroidImageShare androidimageshare;
		private IOSImageShare iosImageShare;
		private WindowsImageShare windowsimageshare;
		private ShareTarget sharetarget;

		public static ShareState sharestate = ShareState.None;
		/// <summary>
		/// Fixed reference name, so every share request uses the same screenshot slot.
		/// </summary>
		static string ShareName = "TEMP_SHARE";

		public Sharemanager ()
		{
			androidimageshare = new AndroidImageShare ();
		}
		
		public bool takeScreenShotNowAndShare(ShareTarget _sharetarget)
		{
			// The target is stored even when the request is refused because a share is already
			// under way.
			sharetarget = _sharetarget;

			if (sharestate == ShareState.None) 
			{
				sharestate = ShareState.WaitingToDoSCreenShotGrab;
				return true;
			}

			return false;
		}

		public void UpdateShareManager(ScreenGrab.ScreenShotManager screenshotmanager)
		{
			if (sharestate != ShareState.None) 
			{
				if(sharestate == ShareState.WaitingToDoSCreenShotGrab)
				{
					sharestate = ShareState.WaitingForScreenShotToCompleteBeforeShare;
					// Passing true makes the screenshot manager save the capture to disc and start
					// the Android share when it completes.
					screenshotmanager.TakeScreenShot (ShareName, true);
					return;
				}

				if (sharestate == ShareState.WaitingForScreenShotToCompleteBeforeShare) 
				{
					screenshotmanager.HasThisShot (ShareName);
				}
				
			}	
		}


	}
}
