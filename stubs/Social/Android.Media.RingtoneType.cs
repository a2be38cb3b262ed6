// Stand-in for Mono.Android's Android.Media.RingtoneType (used by 007's notifications).
namespace Android.Media
{
	public enum RingtoneType { Notification = 2 }
}
