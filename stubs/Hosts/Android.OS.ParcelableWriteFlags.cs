// Stand-in for Mono.Android's Android.OS.ParcelableWriteFlags (how a Parcelable writes itself).
namespace Android.OS
{
	[System.Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }
}
