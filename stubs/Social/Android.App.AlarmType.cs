// Stand-in for Mono.Android's Android.App.AlarmType (used by 007's notifications).
namespace Android.App
{
	public enum AlarmType { ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }
}
