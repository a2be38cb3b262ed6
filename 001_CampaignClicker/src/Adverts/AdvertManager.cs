/*
 * Wraps rewarded video adverts in static state shared with the rest of the game. Init registers a
 * listener and starts the SDK, and Update polls availability each frame while no advert plays.
 * ShowAdvert starts one and raises AdvertIsPlaying, and the listener lowers it when the advert
 * closes or fails to show, setting Rewarded when the reward fires. Callers watch AdvertIsPlaying
 * fall and then call TakeReward to learn the outcome.
 */
using Com.Dravevia.Mediationsdk.Logger;
using Com.Dravevia.Mediationsdk.Model;
using Com.Dravevia.Mediationsdk.Sdk;

namespace SpringAdvert
{
    // The game's adverts: rewarded videos of the Dravevia mediation SDK (009). Until Init is given the activity
    // there are no adverts to show.
    static class AdvertManager
    {
        const string AppKey = "campaignclicker";
        const string Placement = "DefaultRewardedVideo";

        /// <summary>
        /// Null until Init. Update checks for null, while ShowAdvert relies on Available, which
        /// defaults to false, so it never reaches the SDK before Init.
        /// </summary>
        static IDravevia sdk;
        static bool Available;
        static bool Rewarded;
        /// <summary>
        /// While true, Update stops polling, so Available keeps the value it had when the advert
        /// started.
        /// </summary>
        internal static bool AdvertIsPlaying;

        /// <summary>
        /// SDK callbacks that only flip the shared flags. Availability is pushed here as well as
        /// polled in Update.
        /// </summary>
        class Listener : Java.Lang.Object, IRewardedVideoListener
        {
            public void OnRewardedVideoAdClosed() { AdvertIsPlaying = false; }
            public void OnRewardedVideoAdOpened() { }
            public void OnRewardedVideoAdRewarded(Placement p0) { Rewarded = true; }
            public void OnRewardedVideoInitFail(DraveviaError p0) { Available = false; }
            public void OnRewardedVideoInitSuccess() { }
            public void OnRewardedVideoShowFail(DraveviaError p0) { AdvertIsPlaying = false; }
            public void OnVideoAvailabilityChanged(bool p0) { Available = p0; }
            public void OnVideoEnd() { }
            public void OnVideoStart() { }
        }

        internal static void Init(Android.App.Activity activity, string UserID)
        {
            sdk = DraveviaFactory.Instance;
            sdk.SetRewardedVideoListener(new Listener());
            sdk.InitRewardedVideo(activity, AppKey, UserID);
        }

        public static void Update()
        {
            if (sdk != null && !AdvertIsPlaying)
            {
                // Skipped during playback so the SDK's answer mid-advert does not overwrite
                // Available.
                Available = sdk.IsRewardedVideoAvailable;
            }
        }

        public static bool ThereAreAdsToShow()
        {
            return Available;
        }

        // Starts the advert; false when there is none to show.
        public static bool ShowAdvert()
        {
            if (!Available)
            {
                return false;
            }
            // Cleared before showing, so a reward left over from an earlier advert cannot be
            // counted for this one.
            Rewarded = false;
            AdvertIsPlaying = true;
            sdk.ShowRewardedVideo(Placement);
            return true;
        }

        // Whether the last advert was watched to its reward (answered once).
        public static bool TakeReward()
        {
            bool r = Rewarded;
            Rewarded = false;
            return r;
        }
    }
}
