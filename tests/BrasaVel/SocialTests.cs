/*
 * Drives the social layer of BrasaVel through the Android and Google Play types it uses: signing
 * in, unlocking achievements, grabbing a drawn frame into a picture and sharing it through a
 * chooser intent, keeping a named grab without sharing it, listing friends, and scheduling a local
 * notification as an alarm. Several tests first mark the platform as Android and hand
 * SocialManager an Activity, and only then construct it. Results are read back from the state
 * those Android types keep, such as the started intents and the alarm list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Gms.Games;
using BrasaVel;
using BrasaVel.Notifications;
using GooglePlayServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Tests.BrasaVel
{
	// SocialManager and 003 keep their managers in statics: these run alone
	[CollectionDefinition("BrasaVel", DisableParallelization = true)]
	public class BrasaVelCollection { }

	[Collection("BrasaVel")]
	public class SocialTests
	{
		/// <summary>
		/// Order matters here: the Android flag and the Activity are set before the SocialManager
		/// is built. Google Play is then given its achievement and leaderboard ids, sign-in is
		/// requested, and one update lets the request finish before the tests read the state.
		/// </summary>
		static SocialManager SignedInToGooglePlay()
		{
			GalvoVio.Flags.PlatformIsAndroid = true;
			SocialManager.OnCreate_Android(new Activity());
			var social = new SocialManager(true);
			social.InitializeGoogePlay(new List<string> { "ach_first_vote", "ach_landslide" }, new List<string> { "board_votes" });
			social.SignInTo(SocialType.GooglePlayServices);
			social.UpdateSocialManager();
			return social;
		}

		[Fact]
		public void SocialManagerSignsInThroughGooglePlayServices()
		{
			SocialManager social = SignedInToGooglePlay();

			Assert.Equal(SocialSignInStateAndeErrors.SignInSuccess, social.signinstate);
			Assert.True(social.GetIsSignedIn(SocialType.GooglePlayServices));
			// The out flag tells whether the manager holds a pair for that service at all,
			// separately from what the pair contains.
			SocialPair pair = social.getThisSocialPair(SocialType.GooglePlayServices, out bool hasGoogle);
			Assert.True(hasGoogle);
			Assert.Equal(GooglePlayServicesManager.instance.GetPlayerName(), pair.GetDisplayName());
			Assert.Equal(GooglePlayServicesManager.instance.GetPlayerID(), pair.UID);
		}

		[Fact]
		public void OnlyAnEarnedAchievementIsUnlockedOnGooglePlay()
		{
			SocialManager social = SignedInToGooglePlay();

			// Achievements 0 and 1 are positions in the id list the helper passed, so 0 is the
			// first-vote one and 1 the landslide one. Full progress of 1f should unlock the first,
			// and half progress should leave the second locked, once the next update has run.
			social.AchievementProgressMade(0, 1f, SocialType.GooglePlayServices);
			social.AchievementProgressMade(1, 0.5f, SocialType.GooglePlayServices);
			social.UpdateSocialManager();

			Assert.Contains("ach_first_vote", GamesClass.Achievements.Unlocked);
			Assert.DoesNotContain("ach_landslide", GamesClass.Achievements.Unlocked);
		}

		[Fact]
		public void AScreenGrabIsSavedAsAPictureAndSharedThroughTheChooser()
		{
			// Points the save data at a folder private to this test process, so the saved picture
			// lands beneath it.
			Environment.SetEnvironmentVariable("CAMPAIGNCLICKER_DATA", Path.Combine(Path.GetTempPath(), "cc-tests-" + Environment.ProcessId));
			using var game = new Game();
			((IGraphicsDeviceManager)new GraphicsDeviceManager(game)).CreateDevice();
			GraphicsDevice gd = game.GraphicsDevice;
			var social = new SocialManager(true);

			// a frame after the share is asked for is grabbed, as the game's Draw hands each frame on
			social.TakeScreenShotAndShare(default);
			for (int frame = 0; frame < 2; frame++)
			{
				social.UpdateSocialManager();
				gd.Clear(Color.CornflowerBlue);
				social.UpdateAfterBaseDraw(gd);
			}

			// The chooser is the most recently started intent, and it wraps the actual send intent
			// in its extra-intent extra.
			Intent chooser = ((Application)Application.Context).StartedIntents[^1];
			Assert.Equal(Intent.ActionChooser, chooser.Action);
			Assert.True(chooser.Flags.HasFlag(ActivityFlags.NewTask));
			var share = (Intent)chooser.Extras.GetParcelable(Intent.ExtraIntent);
			Assert.Equal(Intent.ActionSend, share.Action);
			Assert.Equal("image/*", share.Type);
			string picture = new Uri(share.GetStringExtra(Intent.ExtraStream)).LocalPath;
			// The picture file sits in a Pictures folder directly under the data folder set above.
			Assert.Equal(Path.Combine(Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_DATA"), "Pictures"), Path.GetDirectoryName(picture));
			using var saved = Texture2D.FromFile(gd, picture);
			// The grab spans the full display width, and its top-left pixel is the colour the
			// frame was cleared to.
			Assert.Equal(gd.DisplayMode.Width, saved.Width);
			var pixel = new Color[1];
			saved.GetData(0, new Rectangle(0, 0, 1, 1), pixel, 0, 1);
			Assert.Equal(Color.CornflowerBlue, pixel[0]);
		}

		[Fact]
		public void AScreenGrabNotToSaveIsKeptUnderItsName()
		{
			using var game = new Game();
			((IGraphicsDeviceManager)new GraphicsDeviceManager(game)).CreateDevice();
			GraphicsDevice gd = game.GraphicsDevice;
			var social = new SocialManager(true);
			// Counting the started intents first lets the end of the test show that a named grab
			// starts no share.
			int started = ((Application)Application.Context).StartedIntents.Count;

			// Here the grab is requested directly by name with no update call, so only the draw
			// hook runs each frame.
			Assert.True(social.screenshotmanager.TakeScreenShot("victory"));
			for (int frame = 0; frame < 2; frame++)
			{
				gd.Clear(Color.CornflowerBlue);
				social.UpdateAfterBaseDraw(gd);
			}

			Texture2D shot = social.screenshotmanager.GetScreenShot(out bool found, "victory");
			Assert.True(found);
			var pixel = new Color[1];
			shot.GetData(0, new Rectangle(0, 0, 1, 1), pixel, 0, 1);
			Assert.Equal(Color.CornflowerBlue, pixel[0]);
			Assert.Equal(started, ((Application)Application.Context).StartedIntents.Count);
		}

		[Fact]
		public void FriendsFromAllSignedInAccountsPassOverTheOnesNotSignedIn()
		{
			GalvoVio.Flags.PlatformIsAndroid = true;
			SocialManager.OnCreate_Android(new Activity());
			var social = new SocialManager(true);

			// No account has been signed in, so the list comes back empty.
			Assert.Empty(social.GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList());
		}

		[Fact]
		public void ALocalNotificationIsScheduledAsABroadcastAlarm()
		{
			var alarms = ((AlarmManager)Application.Context.GetSystemService(Context.AlarmService)).Alarms;
			// The delay is 3600 seconds, and the last argument, 7, is the request code the alarm
			// is found by below.
			new NotificationsManager().CreateLocalNotification("Polls open", "Your voters miss you", 3600, out bool enabled, false, null, 7);

			Assert.True(enabled);
			AlarmManager.Alarm alarm = Assert.Single(alarms, a => a.Operation.RequestCode == 7);
			// 3600 seconds is 3,600,000 ms after the elapsed-realtime clock; the lower bound of
			// 3,590,000 allows up to ten seconds between scheduling and this check.
			Assert.InRange(alarm.TriggerAtMillis - Android.OS.SystemClock.ElapsedRealtime(), 3590000, 3600000);
			// An interval of zero marks a one-shot alarm rather than a repeating one.
			Assert.Equal(0, alarm.IntervalMillis);
			Assert.True(alarm.Operation.IsBroadcast);
			Assert.Equal(typeof(NotificationsAndroid), alarm.Operation.Intent.Component);
			Assert.Equal("Polls open", alarm.Operation.Intent.GetStringExtra("heading"));
			Assert.Equal("Your voters miss you", alarm.Operation.Intent.GetStringExtra("body"));
		}
	}
}
