using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Logger
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/interface[@name='LoggingApi']"
	[Register ("com/dravevia/mediationsdk/logger/LoggingApi", "", "Com.Dravevia.Mediationsdk.Logger.ILoggingApiInvoker")]
	public interface ILoggingApi : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/interface[@name='LoggingApi']/method[@name='setLogListener' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.LogListener']]"
		[Register ("setLogListener", "(Lcom/dravevia/mediationsdk/logger/LogListener;)V", "GetSetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_Handler:Com.Dravevia.Mediationsdk.Logger.ILoggingApiInvoker, Dravevia_Bindings_Android_6.3.8")]
		void SetLogListener (Com.Dravevia.Mediationsdk.Logger.ILogListener p0);

	}
}
