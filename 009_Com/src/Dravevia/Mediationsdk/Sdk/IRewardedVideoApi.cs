using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoApi']"
	[Register ("com/dravevia/mediationsdk/sdk/RewardedVideoApi", "", "Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoApiInvoker")]
	public interface IRewardedVideoApi : global::Com.Dravevia.Mediationsdk.Sdk.IBaseRewardedVideoApi {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.sdk']/interface[@name='RewardedVideoApi']/method[@name='setRewardedVideoListener' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.sdk.RewardedVideoListener']]"
		[Register ("setRewardedVideoListener", "(Lcom/dravevia/mediationsdk/sdk/RewardedVideoListener;)V", "GetSetRewardedVideoListener_Lcom_dravevia_mediationsdk_sdk_RewardedVideoListener_Handler:Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetRewardedVideoListener (global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoListener p0);

	}
}
