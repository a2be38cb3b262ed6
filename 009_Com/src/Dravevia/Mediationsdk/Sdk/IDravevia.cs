using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='Dravevia']"
	[Register ("com/dravevia/mediationsdk/sdk/Dravevia", "", "Com.Dravevia.Mediationsdk.Sdk.IDraveviaInvoker")]
	public interface IDravevia : global::Com.Dravevia.Mediationsdk.Logger.ILoggingApi, global::Com.Dravevia.Mediationsdk.Sdk.IInterstitialApi, global::Com.Dravevia.Mediationsdk.Sdk.IOfferwallApi, global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoApi {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='Dravevia']/method[@name='getAdvertiserId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getAdvertiserId", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetAdvertiserId_Landroid_content_Context_Handler:Com.Dravevia.Mediationsdk.Sdk.IDraveviaInvoker, Dravevia_Bindings_Android_6.3.8")]
		string GetAdvertiserId (Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='Dravevia']/method[@name='getPlacementInfo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPlacementInfo", "(Ljava/lang/String;)Lcom/dravevia/mediationsdk/model/Placement;", "GetGetPlacementInfo_Ljava_lang_String_Handler:Com.Dravevia.Mediationsdk.Sdk.IDraveviaInvoker, Dravevia_Bindings_Android_6.3.8")]
		Com.Dravevia.Mediationsdk.Model.Placement GetPlacementInfo (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='Dravevia']/method[@name='removeInterstitialListener' and count(parameter)=0]"
		[Register ("removeInterstitialListener", "()V", "GetRemoveInterstitialListenerHandler:Com.Dravevia.Mediationsdk.Sdk.IDraveviaInvoker, Dravevia_Bindings_Android_6.3.8")]
		void RemoveInterstitialListener ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='Dravevia']/method[@name='removeOfferwallListener' and count(parameter)=0]"
		[Register ("removeOfferwallListener", "()V", "GetRemoveOfferwallListenerHandler:Com.Dravevia.Mediationsdk.Sdk.IDraveviaInvoker, Dravevia_Bindings_Android_6.3.8")]
		void RemoveOfferwallListener ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='Dravevia']/method[@name='removeRewardedVideoListener' and count(parameter)=0]"
		[Register ("removeRewardedVideoListener", "()V", "GetRemoveRewardedVideoListenerHandler:Com.Dravevia.Mediationsdk.Sdk.IDraveviaInvoker, Dravevia_Bindings_Android_6.3.8")]
		void RemoveRewardedVideoListener ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='Dravevia']/method[@name='shouldTrackNetworkState' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("shouldTrackNetworkState", "(Z)V", "GetShouldTrackNetworkState_ZHandler:Com.Dravevia.Mediationsdk.Sdk.IDraveviaInvoker, Dravevia_Bindings_Android_6.3.8")]
		void ShouldTrackNetworkState (bool p0);

	}
}
