// Stand-in for Mono.Android's Android.Content.PM.PackageInfoFlags (what PackageManager queries return).
namespace Android.Content.PM
{
	[System.Flags]
	public enum PackageInfoFlags { None = 0, Activities = 1, Receivers = 2, Services = 4 }
}
