// Stand-in for Mono.Android's Android.Content.Bind (flags of Context.BindService).
namespace Android.Content
{
	[System.Flags]
	public enum Bind { None = 0, AutoCreate = 1 }
}
