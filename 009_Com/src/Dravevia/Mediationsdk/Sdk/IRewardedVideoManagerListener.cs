using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']"
	[Register ("com/dravevia/mediationsdk/sdk/RewardedVideoManagerListener", "", "Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker")]
	public interface IRewardedVideoManagerListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']/method[@name='onRewardedVideoAdClosed' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.AbstractAdapter']]"
		[Register ("onRewardedVideoAdClosed", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V", "GetOnRewardedVideoAdClosed_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoAdClosed (Com.Dravevia.Mediationsdk.AbstractAdapter p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']/method[@name='onRewardedVideoAdOpened' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.AbstractAdapter']]"
		[Register ("onRewardedVideoAdOpened", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V", "GetOnRewardedVideoAdOpened_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoAdOpened (Com.Dravevia.Mediationsdk.AbstractAdapter p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']/method[@name='onRewardedVideoAdRewarded' and count(parameter)=2 and parameter[1][@type='com.dravevia.mediationsdk.model.Placement'] and parameter[2][@type='com.dravevia.mediationsdk.AbstractAdapter']]"
		[Register ("onRewardedVideoAdRewarded", "(Lcom/dravevia/mediationsdk/model/Placement;Lcom/dravevia/mediationsdk/AbstractAdapter;)V", "GetOnRewardedVideoAdRewarded_Lcom_dravevia_mediationsdk_model_Placement_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoAdRewarded (Com.Dravevia.Mediationsdk.Model.Placement p0, Com.Dravevia.Mediationsdk.AbstractAdapter p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']/method[@name='onRewardedVideoInitFail' and count(parameter)=2 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaError'] and parameter[2][@type='com.dravevia.mediationsdk.AbstractAdapter']]"
		[Register ("onRewardedVideoInitFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;Lcom/dravevia/mediationsdk/AbstractAdapter;)V", "GetOnRewardedVideoInitFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoInitFail (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0, Com.Dravevia.Mediationsdk.AbstractAdapter p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']/method[@name='onRewardedVideoInitSuccess' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.AbstractAdapter']]"
		[Register ("onRewardedVideoInitSuccess", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V", "GetOnRewardedVideoInitSuccess_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoInitSuccess (Com.Dravevia.Mediationsdk.AbstractAdapter p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']/method[@name='onRewardedVideoShowFail' and count(parameter)=2 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaError'] and parameter[2][@type='com.dravevia.mediationsdk.AbstractAdapter']]"
		[Register ("onRewardedVideoShowFail", "(Lcom/dravevia/mediationsdk/logger/DraveviaError;Lcom/dravevia/mediationsdk/AbstractAdapter;)V", "GetOnRewardedVideoShowFail_Lcom_dravevia_mediationsdk_logger_DraveviaError_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnRewardedVideoShowFail (Com.Dravevia.Mediationsdk.Logger.DraveviaError p0, Com.Dravevia.Mediationsdk.AbstractAdapter p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']/method[@name='onVideoAvailabilityChanged' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.dravevia.mediationsdk.AbstractAdapter']]"
		[Register ("onVideoAvailabilityChanged", "(ZLcom/dravevia/mediationsdk/AbstractAdapter;)V", "GetOnVideoAvailabilityChanged_ZLcom_dravevia_mediationsdk_AbstractAdapter_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoAvailabilityChanged (bool p0, Com.Dravevia.Mediationsdk.AbstractAdapter p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']/method[@name='onVideoEnd' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.AbstractAdapter']]"
		[Register ("onVideoEnd", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V", "GetOnVideoEnd_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoEnd (Com.Dravevia.Mediationsdk.AbstractAdapter p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoManagerListener']/method[@name='onVideoStart' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.AbstractAdapter']]"
		[Register ("onVideoStart", "(Lcom/dravevia/mediationsdk/AbstractAdapter;)V", "GetOnVideoStart_Lcom_dravevia_mediationsdk_AbstractAdapter_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnVideoStart (Com.Dravevia.Mediationsdk.AbstractAdapter p0);

	}
}
