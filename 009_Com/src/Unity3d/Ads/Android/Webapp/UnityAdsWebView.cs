using System;
using Android.Runtime;

namespace Com.Unity3d.Ads.Android.Webapp
{
	// Binding of com/unity3d/ads/android/webapp/UnityAdsWebView (a Java class of the SDK); the binding calls none of its members.
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/UnityAdsWebView", DoNotGenerateAcw=true)]
	public class UnityAdsWebView : global::Java.Lang.Object
	{
		protected UnityAdsWebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
