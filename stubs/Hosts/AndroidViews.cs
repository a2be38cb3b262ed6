// Stand-in for the Mono.Android types that 009 and 004 name but this machine has no use for:
// views (View, RelativeLayout, WebView), resources, media player listener, location, attribute sets,
// parcels, settings, cursors; plus Java.Util.Locale and Java.IO.File. Each is a plain Java object; nothing is drawn or played.
using System;
using Android.Runtime;

namespace Android.Views
{
	public partial class View : Java.Lang.Object
	{
		protected View(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}
}

namespace Android.Widget
{
	public partial class RelativeLayout : Android.Views.View
	{
		protected RelativeLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}
}

namespace Android.Webkit
{
	public partial class WebView : Android.Views.View
	{
		protected WebView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}
}

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object { }
}

namespace Android.Media
{
	public partial class MediaPlayer : Java.Lang.Object
	{
		public partial interface IOnCompletionListener : IJavaObject
		{
			void OnCompletion(MediaPlayer mp);
		}
	}
}

namespace Android.Locations
{
	public partial class Location : Java.Lang.Object
	{
		public Location(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}
}

namespace Android.Util
{
	public partial interface IAttributeSet : IJavaObject { }
}

namespace Android.OS
{
	public partial interface IParcelableCreator : IJavaObject { }

	public partial class Parcel : Java.Lang.Object
	{
		public Parcel(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}
}

namespace Java.Util
{
	public partial class Locale : Java.Lang.Object { }
}

namespace Java.IO
{
	public partial class File : Java.Lang.Object { }
}

namespace Android.Provider
{
	public static partial class Settings { }
}

namespace Android.Database
{
	public partial interface ICursor : IJavaObject { }
}
