using System;
using Android.Runtime;


namespace Com.Unity3d.Ads.Android
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android']/interface[@name='IUnityAdsListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/IUnityAdsListener", "", "Com.Unity3d.Ads.Android.IUnityAdsListenerInvoker")]
	public partial interface IUnityAdsListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/interface[@name='IUnityAdsListener']/method[@name='onFetchCompleted' and count(parameter)=0]"
		[Register ("onFetchCompleted", "()V", "GetOnFetchCompletedHandler:Com.Unity3d.Ads.Android.IUnityAdsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnFetchCompleted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/interface[@name='IUnityAdsListener']/method[@name='onFetchFailed' and count(parameter)=0]"
		[Register ("onFetchFailed", "()V", "GetOnFetchFailedHandler:Com.Unity3d.Ads.Android.IUnityAdsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnFetchFailed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/interface[@name='IUnityAdsListener']/method[@name='onHide' and count(parameter)=0]"
		[Register ("onHide", "()V", "GetOnHideHandler:Com.Unity3d.Ads.Android.IUnityAdsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnHide ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/interface[@name='IUnityAdsListener']/method[@name='onShow' and count(parameter)=0]"
		[Register ("onShow", "()V", "GetOnShowHandler:Com.Unity3d.Ads.Android.IUnityAdsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnShow ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/interface[@name='IUnityAdsListener']/method[@name='onVideoCompleted' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("onVideoCompleted", "(Ljava/lang/String;Z)V", "GetOnVideoCompleted_Ljava_lang_String_ZHandler:Com.Unity3d.Ads.Android.IUnityAdsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoCompleted (string p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android']/interface[@name='IUnityAdsListener']/method[@name='onVideoStarted' and count(parameter)=0]"
		[Register ("onVideoStarted", "()V", "GetOnVideoStartedHandler:Com.Unity3d.Ads.Android.IUnityAdsListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoStarted ();

	}
}
