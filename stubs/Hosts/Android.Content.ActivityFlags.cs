// Stand-in for Mono.Android's Android.Content.ActivityFlags (flags of an intent that starts an activity).
namespace Android.Content
{
	[System.Flags]
	public enum ActivityFlags { None = 0, NewTask = 0x10000000, ClearTop = 0x04000000 }
}
