using System;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Logger
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/interface[@name='LogListener']"
	[Register ("com/dravevia/mediationsdk/logger/LogListener", "", "Com.Dravevia.Mediationsdk.Logger.ILogListenerInvoker")]
	public interface ILogListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/interface[@name='LogListener']/method[@name='onLog' and count(parameter)=3 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger.DraveviaTag'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("onLog", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V", "GetOnLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler:Com.Dravevia.Mediationsdk.Logger.ILogListenerInvoker, Dravevia_Bindings_Android_6.3.8")]
		void OnLog (Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, int p2);

	}
}
