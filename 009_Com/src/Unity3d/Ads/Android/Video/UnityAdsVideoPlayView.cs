using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Video
{
	// Binding of com/unity3d/ads/android/video/UnityAdsVideoPlayView (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/unity3d/ads/android/video/UnityAdsVideoPlayView", DoNotGenerateAcw=true)]
	public class UnityAdsVideoPlayView : global::Java.Lang.Object
	{
		protected UnityAdsVideoPlayView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
