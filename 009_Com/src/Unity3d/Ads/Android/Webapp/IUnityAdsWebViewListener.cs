using System;
using Android.Runtime;


namespace Com.Unity3d.Ads.Android.Webapp
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebViewListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/IUnityAdsWebViewListener", "", "Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebViewListenerInvoker")]
	public partial interface IUnityAdsWebViewListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebViewListener']/method[@name='onWebAppLoaded' and count(parameter)=0]"
		[Register ("onWebAppLoaded", "()V", "GetOnWebAppLoadedHandler:Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebViewListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnWebAppLoaded ();

	}
}
