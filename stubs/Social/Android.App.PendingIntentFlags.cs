// Stand-in for Mono.Android's Android.App.PendingIntentFlags (used by 007's notifications).
namespace Android.App
{
	public enum PendingIntentFlags { UpdateCurrent = 134217728 }
}
