/*
 * Extends IBaseApi with the interstitial side of the SDK: checking availability, initializing with
 * an Activity and two strings, registering a listener and showing an ad. IDravevia inherits this
 * interface alongside the offerwall, rewarded-video and logging ones, and adds
 * RemoveInterstitialListener as the counterpart to SetInterstitialListener. InitInterstitial and
 * ShowInterstitial both have the JNI return code V, so they return nothing. Their outcomes can
 * only reach managed code through the IInterstitialListener callbacks for init, show,
 * availability, click and close. Unlike the rewarded-video API, showing takes no placement string.
 */
using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialApi']"
	[Register ("com/dravevia/mediationsdk/sdk/InterstitialApi", "", "Com.Dravevia.Mediationsdk.Sdk.IInterstitialApiInvoker")]
	public interface IInterstitialApi : global::Com.Dravevia.Mediationsdk.Sdk.IBaseApi {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialApi']/method[@name='isInterstitialAdAvailable' and count(parameter)=0]"
		bool IsInterstitialAdAvailable {
			// Bound as a get-only bool property because the Java method isInterstitialAdAvailable
			// takes no arguments and its signature ()Z returns boolean.
			// IInterstitialListener.OnInterstitialAvailability also receives a boolean
			// availability value, pushed as a callback instead of read on demand.
			[Register ("isInterstitialAdAvailable", "()Z", "GetIsInterstitialAdAvailableHandler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialApiInvoker, Dravevia_Bindings_Android_6.3.8")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialApi']/method[@name='initInterstitial' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("initInterstitial", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", "GetInitInterstitial_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void InitInterstitial (Android.App.Activity p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialApi']/method[@name='setInterstitialListener' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.sdk.InterstitialListener']]"
		[Register ("setInterstitialListener", "(Lcom/dravevia/mediationsdk/sdk/InterstitialListener;)V", "GetSetInterstitialListener_Lcom_dravevia_mediationsdk_sdk_InterstitialListener_Handler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetInterstitialListener (global::Com.Dravevia.Mediationsdk.Sdk.IInterstitialListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='InterstitialApi']/method[@name='showInterstitial' and count(parameter)=0]"
		[Register ("showInterstitial", "()V", "GetShowInterstitialHandler:Com.Dravevia.Mediationsdk.Sdk.IInterstitialApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ShowInterstitial ();

	}
}
