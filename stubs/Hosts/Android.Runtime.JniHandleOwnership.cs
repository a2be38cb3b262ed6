// Stand-in for Mono.Android's Android.Runtime.JniHandleOwnership (who frees a JNI handle; nothing is freed here).
namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }
}
