// Stand-in for Mono.Android's Android.App.NotificationDefaults (used by 007's notifications).
namespace Android.App
{
	public enum NotificationDefaults { Vibrate = 2 }
}
