/*
 * Forwards each IDravevia member to the Java object behind Handle through JNI. The Java class is
 * looked up once when the type is initialised; each call then resolves a method ID from its name
 * and JNI signature and invokes it, void methods through Call and no-argument boolean getters
 * through Is. String arguments become new Java strings, and object results are wrapped with
 * TransferLocalRef so the managed side takes over the returned local reference.
 */
using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Invoker of the Java interface com.dravevia.mediationsdk.sdk.Dravevia (named by IDravevia's [Register]):
	// the managed face of DraveviaFactory.Instance. Each member calls the Java method it binds.
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/sdk/Dravevia", DoNotGenerateAcw=true)]
	internal class IDraveviaInvoker : global::Java.Lang.Object, IDravevia
	{
		/// <summary>
		/// Every method ID that Id resolves is looked up on this class reference.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/dravevia/mediationsdk/sdk/Dravevia");

		public IDraveviaInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override IntPtr ThresholdClass { get { return java_class_ref; } }
		protected override global::System.Type ThresholdType { get { return typeof (IDraveviaInvoker); } }

		/// <summary>
		/// Resolves the method ID again on every call instead of caching it; name and signature
		/// must match the Java method exactly or the lookup fails.
		/// </summary>
		static IntPtr Id (string name, string sig) { return JNIEnv.GetMethodID (java_class_ref, name, sig); }
		/// <summary>
		/// Makes a new Java string from s and wraps it as a JNI argument.
		/// </summary>
		static JValue Str (string s) { return new JValue (JNIEnv.NewString (s)); }
		void Call (string name, string sig, params JValue[] args) { JNIEnv.CallVoidMethod (Handle, Id (name, sig), args); }
		/// <summary>
		/// Fits only methods that take no arguments, because the signature is fixed to ()Z.
		/// </summary>
		bool Is (string name) { return JNIEnv.CallBooleanMethod (Handle, Id (name, "()Z")); }

		/// <summary>
		/// Signature shared by the three Init methods: an Activity and two strings, returning void.
		/// </summary>
		const string ActivityAndKeys = "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V";

		/// <summary>
		/// Listener arguments are passed as Java objects through JValue, so the Java side holds the
		/// same object the caller passed.
		/// </summary>
		public void SetLogListener (Com.Dravevia.Mediationsdk.Logger.ILogListener p0) { Call ("setLogListener", "(Lcom/dravevia/mediationsdk/logger/LogListener;)V", new JValue (p0)); }
		public void OnPause (global::Android.App.Activity p0) { Call ("onPause", "(Landroid/app/Activity;)V", new JValue (p0)); }
		public void OnResume (global::Android.App.Activity p0) { Call ("onResume", "(Landroid/app/Activity;)V", new JValue (p0)); }
		public void Release (global::Android.App.Activity p0) { Call ("release", "(Landroid/app/Activity;)V", new JValue (p0)); }
		public void SetAge (int p0) { Call ("setAge", "(I)V", new JValue (p0)); }
		public void SetGender (string p0) { Call ("setGender", "(Ljava/lang/String;)V", Str (p0)); }

		public bool IsInterstitialAdAvailable { get { return Is ("isInterstitialAdAvailable"); } }
		public void InitInterstitial (global::Android.App.Activity p0, string p1, string p2) { Call ("initInterstitial", ActivityAndKeys, new JValue (p0), Str (p1), Str (p2)); }
		public void SetInterstitialListener (IInterstitialListener p0) { Call ("setInterstitialListener", "(Lcom/dravevia/mediationsdk/sdk/InterstitialListener;)V", new JValue (p0)); }
		public void ShowInterstitial () { Call ("showInterstitial", "()V"); }

		public bool IsOfferwallAvailable { get { return Is ("isOfferwallAvailable"); } }
		public void GetOfferwallCredits () { Call ("getOfferwallCredits", "()V"); }
		public void InitOfferwall (global::Android.App.Activity p0, string p1, string p2) { Call ("initOfferwall", ActivityAndKeys, new JValue (p0), Str (p1), Str (p2)); }
		public void SetOfferwallListener (IOfferwallListener p0) { Call ("setOfferwallListener", "(Lcom/dravevia/mediationsdk/sdk/OfferwallListener;)V", new JValue (p0)); }
		public void ShowOfferwall () { Call ("showOfferwall", "()V"); }

		public bool IsRewardedVideoAvailable { get { return Is ("isRewardedVideoAvailable"); } }
		public void InitRewardedVideo (global::Android.App.Activity p0, string p1, string p2) { Call ("initRewardedVideo", ActivityAndKeys, new JValue (p0), Str (p1), Str (p2)); }
		public void ShowRewardedVideo () { Call ("showRewardedVideo", "()V"); }
		/// <summary>
		/// Same Java name as the overload above; the JNI signature picks the Java overload that
		/// takes one string.
		/// </summary>
		public void ShowRewardedVideo (string p0) { Call ("showRewardedVideo", "(Ljava/lang/String;)V", Str (p0)); }
		public void SetRewardedVideoListener (IRewardedVideoListener p0) { Call ("setRewardedVideoListener", "(Lcom/dravevia/mediationsdk/sdk/RewardedVideoListener;)V", new JValue (p0)); }

		public string GetAdvertiserId (global::Android.Content.Context p0)
		{
			// TransferLocalRef lets GetString release the returned Java string's local reference
			// once it has copied it into a managed string.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, Id ("getAdvertiserId", "(Landroid/content/Context;)Ljava/lang/String;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		public Com.Dravevia.Mediationsdk.Model.Placement GetPlacementInfo (string p0)
		{
			IntPtr placement = JNIEnv.CallObjectMethod (Handle, Id ("getPlacementInfo", "(Ljava/lang/String;)Lcom/dravevia/mediationsdk/model/Placement;"), Str (p0));
			// GetObject wraps the returned handle in a Placement and takes over its local
			// reference through TransferLocalRef.
			return GetObject<Com.Dravevia.Mediationsdk.Model.Placement> (placement, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The three Remove calls detach the listeners set through the matching Set methods above.
		/// </summary>
		public void RemoveInterstitialListener () { Call ("removeInterstitialListener", "()V"); }
		public void RemoveOfferwallListener () { Call ("removeOfferwallListener", "()V"); }
		public void RemoveRewardedVideoListener () { Call ("removeRewardedVideoListener", "()V"); }
		public void ShouldTrackNetworkState (bool p0) { Call ("shouldTrackNetworkState", "(Z)V", new JValue (p0)); }
	}
}
