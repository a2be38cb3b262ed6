using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp
{
	// Binding of com/unity3d/ads/android/webapp/UnityAdsWebData (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/UnityAdsWebData", DoNotGenerateAcw=true)]
	public class UnityAdsWebData : global::Java.Lang.Object
	{
		protected UnityAdsWebData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Binding of the Java enum UnityAdsWebData.UnityAdsVideoPosition.
		[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/UnityAdsWebData$UnityAdsVideoPosition", DoNotGenerateAcw=true)]
		public sealed class UnityAdsVideoPosition : global::Java.Lang.Enum
		{
			internal UnityAdsVideoPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
