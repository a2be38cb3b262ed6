// Stand-in for the Java side of the Dravevia mediation SDK that 009 binds (DraveviaFactory, the Dravevia
// instance, Placement). Registered with JNIEnv as Java classes. A rewarded video is ready once
// initRewardedVideo is called; showing it reports to the registered RewardedVideoListener: opened, rewarded
// (with the placement shown) and closed. Calls it does not model answer their Java defaults.
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Stubs.Hosts
{
	public partial class DraveviaJava : JavaPeer
	{
		const string Listener = "com/dravevia/mediationsdk/sdk/RewardedVideoListener";
		public static readonly DraveviaJava Instance = new DraveviaJava();
		// The reward each placement gives, as set up on the ad network.
		public static string RewardName = "Reward";
		public static int RewardAmount = 1;

		object listener;
		bool available;

		DraveviaJava() : base("com/dravevia/mediationsdk/sdk/Dravevia") { }

		[ModuleInitializer]
		internal static void Register()
		{
			JNIEnv.Statics["com/dravevia/mediationsdk/sdk/DraveviaFactory"] = new FactoryJava();
			JNIEnv.Constructors["com/dravevia/mediationsdk/model/Placement"] = a => new PlacementJava((int)a[0], (string)a[1], (string)a[2], (int)a[3]);
		}

		public override object Call(string name, string signature, object[] args)
		{
			switch (name)
			{
				case "setRewardedVideoListener": listener = args[0]; return null;
				case "removeRewardedVideoListener": listener = null; return null;
				case "initRewardedVideo":
					available = true;
					Tell("onVideoAvailabilityChanged", "(Z)V", true);
					return null;
				case "isRewardedVideoAvailable": return available;
				case "getPlacementInfo": return new PlacementJava(0, (string)args[0], RewardName, RewardAmount);
				case "showRewardedVideo":
					string placement = args.Length > 0 ? (string)args[0] : "DefaultRewardedVideo";
					if (!available)
					{
						Tell("onRewardedVideoShowFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V", new JavaPeer("com/dravevia/mediationsdk/logger/DraveviaError"));
						return null;
					}
					Tell("onRewardedVideoAdOpened", "()V");
					Tell("onRewardedVideoAdRewarded", "(Lcom/dravevia/mediationsdk/model/Placement;)V", new PlacementJava(0, placement, RewardName, RewardAmount));
					Tell("onRewardedVideoAdClosed", "()V");
					return null;
			}
			return null;
		}

		void Tell(string name, string signature, params object[] args)
		{
			if (listener != null) JNIEnv.CallJava(listener, name, signature, args);
		}

		partial class FactoryJava : JavaPeer
		{
			public FactoryJava() : base("com/dravevia/mediationsdk/sdk/DraveviaFactory") { }
			public override object Call(string name, string signature, object[] args) { return name == "getInstance" ? Instance : null; }
		}
	}

	public partial class PlacementJava : JavaPeer
	{
		readonly int id, rewardAmount;
		readonly string placementName, rewardName;

		public PlacementJava(int id, string placementName, string rewardName, int rewardAmount) : base("com/dravevia/mediationsdk/model/Placement")
		{
			this.id = id; this.placementName = placementName; this.rewardName = rewardName; this.rewardAmount = rewardAmount;
		}

		public override object Call(string name, string signature, object[] args)
		{
			switch (name)
			{
				case "getId": return id;
				case "getPlacementName": return placementName;
				case "getRewardName": return rewardName;
				case "getRewardAmount": return rewardAmount;
				case "toString": return placementName + ":" + rewardName + ":" + rewardAmount;
			}
			return null;
		}
	}
}
