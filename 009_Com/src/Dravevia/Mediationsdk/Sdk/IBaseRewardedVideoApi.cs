/*
 * Extends IBaseApi with the rewarded-video members that both IRewardedVideoApi and
 * IRewardedVideoAdapterApi inherit; those two differ only in the listener type their
 * SetRewardedVideoListener accepts. Each Register attribute ties a member to its Java method name,
 * its JNI signature and a handler on IBaseRewardedVideoApiInvoker. The two ShowRewardedVideo
 * overloads share the Java name showRewardedVideo and are told apart only by signature, ()V versus
 * (Ljava/lang/String;)V, so editing either signature string breaks that match.
 */
using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseRewardedVideoApi']"
	[Register ("com/dravevia/mediationsdk/sdk/BaseRewardedVideoApi", "", "Com.Dravevia.Mediationsdk.Sdk.IBaseRewardedVideoApiInvoker")]
	public interface IBaseRewardedVideoApi : global::Com.Dravevia.Mediationsdk.Sdk.IBaseApi {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseRewardedVideoApi']/method[@name='isRewardedVideoAvailable' and count(parameter)=0]"
		bool IsRewardedVideoAvailable {
			// The Java method isRewardedVideoAvailable takes no arguments and returns Z, the JNI
			// code for boolean, so it is bound as a get-only bool property. The attribute goes on
			// the get accessor because that accessor, not the property, maps to the Java method.
			[Register ("isRewardedVideoAvailable", "()Z", "GetIsRewardedVideoAvailableHandler:Com.Dravevia.Mediationsdk.Sdk.IBaseRewardedVideoApiInvoker, Dravevia_Bindings_Android_6.3.8")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseRewardedVideoApi']/method[@name='initRewardedVideo' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("initRewardedVideo", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", "GetInitRewardedVideo_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dravevia.Mediationsdk.Sdk.IBaseRewardedVideoApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void InitRewardedVideo (Android.App.Activity p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseRewardedVideoApi']/method[@name='showRewardedVideo' and count(parameter)=0]"
		[Register ("showRewardedVideo", "()V", "GetShowRewardedVideoHandler:Com.Dravevia.Mediationsdk.Sdk.IBaseRewardedVideoApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ShowRewardedVideo ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='BaseRewardedVideoApi']/method[@name='showRewardedVideo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("showRewardedVideo", "(Ljava/lang/String;)V", "GetShowRewardedVideo_Ljava_lang_String_Handler:Com.Dravevia.Mediationsdk.Sdk.IBaseRewardedVideoApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ShowRewardedVideo (string p0);

	}
}
