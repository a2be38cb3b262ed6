using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Zone
{
	// Binding of com/unity3d/ads/android/zone/UnityAdsZone (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/unity3d/ads/android/zone/UnityAdsZone", DoNotGenerateAcw=true)]
	public class UnityAdsZone : global::Java.Lang.Object
	{
		protected UnityAdsZone (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
