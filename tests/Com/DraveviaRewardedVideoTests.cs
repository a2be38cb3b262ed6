/*
 * Checks that a rewarded video is offered and shown through the Dravevia SDK. Its listener must
 * hear the opening, the reward with its placement and amount, and the closing, in that order.
 */
using System.Collections.Generic;
using Android.App;
using Com.Dravevia.Mediationsdk.Logger;
using Com.Dravevia.Mediationsdk.Model;
using Com.Dravevia.Mediationsdk.Sdk;
using Xunit;

namespace Tests.Com
{
	public class DraveviaRewardedVideoTests
	{
		/// <summary>
		/// Records the events the test checks, in the order they arrive; the other callbacks are
		/// ignored.
		/// </summary>
		class Listener : Java.Lang.Object, IRewardedVideoListener
		{
			public readonly List<string> Heard = new List<string>();
			public void OnRewardedVideoAdClosed() { Heard.Add("closed"); }
			public void OnRewardedVideoAdOpened() { Heard.Add("opened"); }
			public void OnRewardedVideoAdRewarded(Placement p0) { Heard.Add("rewarded " + p0.PlacementName + " " + p0.RewardAmount); }
			public void OnRewardedVideoInitFail(DraveviaError p0) { Heard.Add("init failed"); }
			public void OnRewardedVideoInitSuccess() { }
			public void OnRewardedVideoShowFail(DraveviaError p0) { Heard.Add("show failed"); }
			public void OnVideoAvailabilityChanged(bool p0) { }
			public void OnVideoEnd() { }
			public void OnVideoStart() { }
		}

		[Fact]
		public void RewardedVideoIsOfferedShownAndRewardedThroughTheListener()
		{
			IDravevia sdk = DraveviaFactory.Instance;
			var listener = new Listener();
			// The listener is set before init, so no event is missed.
			sdk.SetRewardedVideoListener(listener);
			sdk.InitRewardedVideo(new Activity(), "app-key", "player-1");
			Assert.True(sdk.IsRewardedVideoAvailable);

			sdk.ShowRewardedVideo("Campaign_Boost");
			// Checked right after the show call, so the SDK must call the listener before
			// ShowRewardedVideo returns.
			Assert.Equal(new[] { "opened", "rewarded Campaign_Boost 1", "closed" }, listener.Heard);
		}
	}
}
