// Stand-in for the Mono.Android parts behind 007's sharing and screen grabs: the share intent and its chooser,
// file Uris, Java.IO.File and the public Pictures folder (a real folder under the app's data folder). What the
// application context starts (e.g. the share chooser) is recorded in Application.StartedIntents, and printed.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
	public partial class Application
	{
		public readonly List<Intent> StartedIntents = new List<Intent>();

		public override void StartActivity(Intent intent)
		{
			lock (StartedIntents) StartedIntents.Add(intent);
			base.StartActivity(intent);
		}
	}
}

namespace Android.Content
{
	public partial class Intent
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public string Type { get; private set; }
		public ActivityFlags Flags { get; private set; }

		public Intent SetAction(string action) { Action = action; return this; }
		public Intent SetType(string type) { Type = type; return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		public Intent PutExtra(string name, Android.Net.Uri value) { Extras.PutString(name, value.ToString()); return this; }

		public static Intent CreateChooser(Intent target, string title)
		{
			Intent chooser = new Intent(ActionChooser).PutExtra(ExtraTitle, title);
			chooser.Extras.PutParcelable(ExtraIntent, target);
			return chooser;
		}
	}
}

namespace Android.Net
{
	public partial class Uri
	{
		public static Uri FromFile(Java.IO.File file) { return Parse("file://" + file.Path); }
	}
}

namespace Java.IO
{
	public partial class File
	{
		public File(string parent, string child) : this(System.IO.Path.Combine(parent, child)) { }
		public override string ToString() { return Path; }
	}
}

namespace Android.OS
{
	public static partial class Environment
	{
		public static readonly string DirectoryPictures = "Pictures";
		public static Java.IO.File GetExternalStoragePublicDirectory(string type) { return Android.App.Application.Context.GetExternalFilesDir(type); }
	}
}
