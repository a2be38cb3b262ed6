using System;
using Android.Runtime;
using Org.Json;

namespace Com.Unity3d.Ads.Android.Webapp
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebBridgeListener']"
	[global::Android.Runtime.Register ("com/unity3d/ads/android/webapp/IUnityAdsWebBridgeListener", "", "Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerInvoker")]
	public partial interface IUnityAdsWebBridgeListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebBridgeListener']/method[@name='onCloseAdsView' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onCloseAdsView", "(Lorg/json/JSONObject;)V", "GetOnCloseAdsView_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnCloseAdsView (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebBridgeListener']/method[@name='onLaunchIntent' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onLaunchIntent", "(Lorg/json/JSONObject;)V", "GetOnLaunchIntent_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnLaunchIntent (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebBridgeListener']/method[@name='onOpenPlayStore' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onOpenPlayStore", "(Lorg/json/JSONObject;)V", "GetOnOpenPlayStore_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOpenPlayStore (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebBridgeListener']/method[@name='onOrientationRequest' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onOrientationRequest", "(Lorg/json/JSONObject;)V", "GetOnOrientationRequest_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnOrientationRequest (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebBridgeListener']/method[@name='onPauseVideo' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onPauseVideo", "(Lorg/json/JSONObject;)V", "GetOnPauseVideo_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnPauseVideo (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebBridgeListener']/method[@name='onPlayVideo' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onPlayVideo", "(Lorg/json/JSONObject;)V", "GetOnPlayVideo_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnPlayVideo (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebBridgeListener']/method[@name='onWebAppInitComplete' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onWebAppInitComplete", "(Lorg/json/JSONObject;)V", "GetOnWebAppInitComplete_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnWebAppInitComplete (global::Org.Json.JSONObject p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.unity3d.ads.android.webapp']/interface[@name='IUnityAdsWebBridgeListener']/method[@name='onWebAppLoadComplete' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onWebAppLoadComplete", "(Lorg/json/JSONObject;)V", "GetOnWebAppLoadComplete_Lorg_json_JSONObject_Handler:Com.Unity3d.Ads.Android.Webapp.IUnityAdsWebBridgeListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnWebAppLoadComplete (global::Org.Json.JSONObject p0);

	}
}
