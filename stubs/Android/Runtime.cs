// Stand-in for Xamarin's Mono.Android Android.Runtime surface (attributes and the
// resource-id hook that generated Resource classes call). Nothing to do off the phone.
using System;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers;
		public bool Conditional;
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}
}
