// Stand-in for Mono.Android's Android.App.NotificationPriority (used by 007's notifications).
namespace Android.App
{
	public enum NotificationPriority { Low = -1 }
}
