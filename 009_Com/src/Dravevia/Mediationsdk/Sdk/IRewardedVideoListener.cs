using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']"
	[Register ("com/dravevia/mediationsdk/sdk/RewardedVideoListener", "", "Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker")]
	public interface IRewardedVideoListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']/method[@name='onRewardedVideoAdClosed' and count(parameter)=0]"
		[Register ("onRewardedVideoAdClosed", "()V", "GetOnRewardedVideoAdClosedHandler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoAdClosed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']/method[@name='onRewardedVideoAdOpened' and count(parameter)=0]"
		[Register ("onRewardedVideoAdOpened", "()V", "GetOnRewardedVideoAdOpenedHandler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoAdOpened ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']/method[@name='onRewardedVideoAdRewarded' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.model.Placement']]"
		[Register ("onRewardedVideoAdRewarded", "(Lcom/dravevia/mediationsdk/model/Placement;)V", "GetOnRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoAdRewarded (Com.Dravevia.Mediationsdk.Model.Placement p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']/method[@name='onRewardedVideoInitFail' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaError']]"
		[Register ("onRewardedVideoInitFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V", "GetOnRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoInitFail (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']/method[@name='onRewardedVideoInitSuccess' and count(parameter)=0]"
		[Register ("onRewardedVideoInitSuccess", "()V", "GetOnRewardedVideoInitSuccessHandler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoInitSuccess ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']/method[@name='onRewardedVideoShowFail' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaError']]"
		[Register ("onRewardedVideoShowFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;)V", "GetOnRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoShowFail (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']/method[@name='onVideoAvailabilityChanged' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onVideoAvailabilityChanged", "(Z)V", "GetOnVideoAvailabilityChanged_ZHandler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoAvailabilityChanged (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']/method[@name='onVideoEnd' and count(parameter)=0]"
		[Register ("onVideoEnd", "()V", "GetOnVideoEndHandler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoEnd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoListener']/method[@name='onVideoStart' and count(parameter)=0]"
		[Register ("onVideoStart", "()V", "GetOnVideoStartHandler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoStart ();

	}
}
