/*
 * Declares the .NET side of the Java interface com/belronix/sdk/SSAPublisher, with each member
 * tied by its Register attribute to a Java method name, a JNI signature and a handler in
 * ISSAPublisherInvoker. The init methods for interstitial, offer wall and rewarded video each take
 * two strings, a string-to-string map and a listener from Com.Belronix.Sdk.Listeners, so outcomes
 * are reported through that listener's callbacks rather than return values. GetOfferWallCredits
 * and RunGenericFunction also report through listeners. OnPause, OnResume and Release take the
 * current Activity. Each IDictionary<string, string> parameter corresponds to a java.util.Map in
 * the JNI signature.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Android.App;

using Android.Views;

namespace Com.Belronix.Sdk
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']"
	[global::Android.Runtime.Register ("com/belronix/sdk/SSAPublisher", "", "Com.Belronix.Sdk.ISSAPublisherInvoker")]
	public partial interface ISSAPublisher : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// Read-only, since only a getter is declared. It binds to the Java method
		/// isInterstitialAdAvailable, whose signature "()Z" means no arguments and a Java boolean
		/// result, surfaced here as a C# bool.
		/// </summary>
		bool IsInterstitialAdAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='isInterstitialAdAvailable' and count(parameter)=0]"
			[Register ("isInterstitialAdAvailable", "()Z", "GetIsInterstitialAdAvailableHandler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='forceShowInterstitial' and count(parameter)=0]"
		[Register ("forceShowInterstitial", "()V", "GetForceShowInterstitialHandler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ForceShowInterstitial ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='getOfferWallCredits' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.belronix.sdk.listeners.OnOfferWallListener']]"
		[Register ("getOfferWallCredits", "(Ljava/lang/String;Ljava/lang/String;Lcom/belronix/sdk/listeners/OnOfferWallListener;)V", "GetGetOfferWallCredits_Ljava_lang_String_Ljava_lang_String_Lcom_belronix_sdk_listeners_OnOfferWallListener_Handler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void GetOfferWallCredits (string p0, string p1, global::Com.Belronix.Sdk.Listeners.IOnOfferWallListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='initInterstitial' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[4][@type='com.belronix.sdk.listeners.OnInterstitialListener']]"
		[Register ("initInterstitial", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Lcom/belronix/sdk/listeners/OnInterstitialListener;)V", "GetInitInterstitial_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Lcom_belronix_sdk_listeners_OnInterstitialListener_Handler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void InitInterstitial (string p0, string p1, IDictionary<string, string> p2, global::Com.Belronix.Sdk.Listeners.IOnInterstitialListener p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='initOfferWall' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[4][@type='com.belronix.sdk.listeners.OnOfferWallListener']]"
		[Register ("initOfferWall", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Lcom/belronix/sdk/listeners/OnOfferWallListener;)V", "GetInitOfferWall_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Lcom_belronix_sdk_listeners_OnOfferWallListener_Handler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void InitOfferWall (string p0, string p1, IDictionary<string, string> p2, global::Com.Belronix.Sdk.Listeners.IOnOfferWallListener p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='initRewardedVideo' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[4][@type='com.belronix.sdk.listeners.OnRewardedVideoListener']]"
		[Register ("initRewardedVideo", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Lcom/belronix/sdk/listeners/OnRewardedVideoListener;)V", "GetInitRewardedVideo_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Lcom_belronix_sdk_listeners_OnRewardedVideoListener_Handler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void InitRewardedVideo (string p0, string p1, IDictionary<string, string> p2, global::Com.Belronix.Sdk.Listeners.IOnRewardedVideoListener p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='onPause' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onPause", "(Landroid/app/Activity;)V", "GetOnPause_Landroid_app_Activity_Handler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnPause (global::Android.App.Activity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='onResume' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onResume", "(Landroid/app/Activity;)V", "GetOnResume_Landroid_app_Activity_Handler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnResume (global::Android.App.Activity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='release' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("release", "(Landroid/app/Activity;)V", "GetRelease_Landroid_app_Activity_Handler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void Release (global::Android.App.Activity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='runGenericFunction' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='com.belronix.sdk.listeners.OnGenericFunctionListener']]"
		[Register ("runGenericFunction", "(Ljava/lang/String;Ljava/util/Map;Lcom/belronix/sdk/listeners/OnGenericFunctionListener;)V", "GetRunGenericFunction_Ljava_lang_String_Ljava_util_Map_Lcom_belronix_sdk_listeners_OnGenericFunctionListener_Handler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void RunGenericFunction (string p0, IDictionary<string, string> p1, global::Com.Belronix.Sdk.Listeners.IOnGenericFunctionListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='showInterstitial' and count(parameter)=0]"
		[Register ("showInterstitial", "()V", "GetShowInterstitialHandler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ShowInterstitial ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='showOfferWall' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("showOfferWall", "(Ljava/util/Map;)V", "GetShowOfferWall_Ljava_util_Map_Handler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ShowOfferWall (IDictionary<string, string> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk']/interface[@name='SSAPublisher']/method[@name='showRewardedVideo' and count(parameter)=0]"
		[Register ("showRewardedVideo", "()V", "GetShowRewardedVideoHandler:Com.Belronix.Sdk.ISSAPublisherInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ShowRewardedVideo ();

	}
}
