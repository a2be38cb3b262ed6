using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoAdapterApi']"
	[Register ("com/dravevia/mediationsdk/sdk/RewardedVideoAdapterApi", "", "Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoAdapterApiInvoker")]
	public interface IRewardedVideoAdapterApi : global::Com.Dravevia.Mediationsdk.Sdk.IBaseRewardedVideoApi {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoAdapterApi']/method[@name='setRewardedVideoListener' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.sdk.RewardedVideoManagerListener']]"
		[Register ("setRewardedVideoListener", "(Lcom/dravevia/mediationsdk/sdk/RewardedVideoManagerListener;)V", "GetSetRewardedVideoListener_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoAdapterApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetRewardedVideoListener (global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener p0);

	}
}
