using System;
using Android.Runtime;


namespace Com.Unity3d.Ads.Android.Video
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IUnityAdsVideoPlayerListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/video/IUnityAdsVideoPlayerListener", "", "Com.Unity3d.Ads.Android.Video.IUnityAdsVideoPlayerListenerInvoker")]
	public partial interface IUnityAdsVideoPlayerListener : global::Android.Media.MediaPlayer.IOnCompletionListener, global::Android.Runtime.IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IUnityAdsVideoPlayerListener']/method[@name='onEventPositionReached' and count(parameter)=1 and parameter[1][@type='com.unity3d.ads.android.webapp.UnityAdsWebData.UnityAdsVideoPosition']]"
		[Register ("onEventPositionReached", "(Lcom/unity3d/ads/android/webapp/UnityAdsWebData$UnityAdsVideoPosition;)V", "GetOnEventPositionReached_Lcom_unity3d_ads_android_webapp_UnityAdsWebData_UnityAdsVideoPosition_Handler:Com.Unity3d.Ads.Android.Video.IUnityAdsVideoPlayerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnEventPositionReached (global::Com.Unity3d.Ads.Android.Webapp.UnityAdsWebData.UnityAdsVideoPosition p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IUnityAdsVideoPlayerListener']/method[@name='onVideoPlaybackError' and count(parameter)=0]"
		[Register ("onVideoPlaybackError", "()V", "GetOnVideoPlaybackErrorHandler:Com.Unity3d.Ads.Android.Video.IUnityAdsVideoPlayerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoPlaybackError ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IUnityAdsVideoPlayerListener']/method[@name='onVideoPlaybackStarted' and count(parameter)=0]"
		[Register ("onVideoPlaybackStarted", "()V", "GetOnVideoPlaybackStartedHandler:Com.Unity3d.Ads.Android.Video.IUnityAdsVideoPlayerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoPlaybackStarted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.video']/interface[@name='IUnityAdsVideoPlayerListener']/method[@name='onVideoSkip' and count(parameter)=0]"
		[Register ("onVideoSkip", "()V", "GetOnVideoSkipHandler:Com.Unity3d.Ads.Android.Video.IUnityAdsVideoPlayerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoSkip ();

	}
}
