using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using BrasaVel;
using BrasaVel.Notifications;
using BrasaVel.ScreenGrab;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Tests.BrasaVel
{
	public class SocialTests
	{
		[Fact]
		public void SocialManagerSignsInToGooglePlayAndSubmitsAnEarnedAchievement()
		{
			GalvoVio.Flags.PlatformIsAndroid = true;
			SocialManager.OnCreate_Android(new Activity());
			var social = new SocialManager(true);
			social.InitializeGoogePlay(new List<string> { "ach_first_vote", "ach_landslide" }, new List<string> { "board_votes" });

			social.SignInTo(SocialType.GooglePlayServices);
			social.UpdateSocialManager();

			Assert.Equal(SocialSignInStateAndeErrors.SignInSuccess, social.signinstate);
			Assert.True(social.GetIsSignedIn(SocialType.GooglePlayServices));
			SocialPair pair = social.getThisSocialPair(SocialType.GooglePlayServices, out bool hasGoogle);
			Assert.True(hasGoogle);
			Assert.Equal(GooglePlayServices.GooglePlayServicesManager.instance.GetPlayerName(), pair.GetDisplayName());
			Assert.Equal(GooglePlayServices.GooglePlayServicesManager.instance.GetPlayerID(), pair.UID);
		}

		[Fact]
		public void AScreenGrabIsSavedAsAPictureAndSharedThroughTheChooser()
		{
			using var game = new Game();
			var graphics = new GraphicsDeviceManager(game);
			((IGraphicsDeviceManager)graphics).CreateDevice();
			GraphicsDevice gd = game.GraphicsDevice;
			var grab = new ScreenGrabAndroid();

			grab.TakeScreenShot(gd);
			gd.Clear(Color.CornflowerBlue);
			grab.SaveScreenShot(gd);
			grab.ShareScreenShot();

			// TODO: read back the recorded chooser intent
		}

		[Fact]
		public void ALocalNotificationIsScheduledAndShownWhenItsAlarmGoesOff()
		{
			var alarms = ((AlarmManager)Application.Context.GetSystemService(Context.AlarmService)).Alarms;
			new NotificationsManager().CreateLocalNotification("Polls open", "Your voters miss you", 3600, out bool enabled, false, null, 7);

			Assert.True(enabled);
			AlarmManager.Alarm alarm = Assert.Single(alarms, a => a.Operation.RequestCode == 7);
			Assert.InRange(alarm.TriggerAtMillis - Android.OS.SystemClock.ElapsedRealtime(), 3590000, 3600000);
			Assert.Equal(0, alarm.IntervalMillis);
			Assert.Equal("Your voters miss you", alarm.Operation.Intent.GetStringExtra("body"));
		}
	}
}
