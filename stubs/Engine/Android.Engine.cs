// Stand-in for Mono.Android's Application.Context (external files folder, StartActivity), Log,
// Build.Model, Intent and Uri as the engine (GalvoVio) calls them. Files go to a real folder:
// $CAMPAIGNCLICKER_DATA if set, else <user's local data folder>/CampaignClicker.
using System;
using System.IO;

namespace Android.App
{
	// Application.Context: stubs/Hosts/Android.cs
}

namespace Android.Content
{
	public partial class Context
	{
		public virtual Java.IO.File GetExternalFilesDir(string type)
		{
			string root = Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_DATA");
			if (string.IsNullOrEmpty(root))
				root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "CampaignClicker");
			if (type != null) root = Path.Combine(root, type);
			Directory.CreateDirectory(root);
			return new Java.IO.File(root);
		}

		// nothing is opened off the phone: the request is logged
		public virtual void StartActivity(Intent intent)
		{
			Android.Util.Log.Verbose("StartActivity", intent.Action + " " + intent.Data);
		}
	}

	public partial class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";
		public Android.Net.Uri Data;
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent SetData(Android.Net.Uri uri) { Data = uri; return this; }
	}
}

namespace Android.Net
{
	public partial class Uri
	{
		readonly string text;
		Uri(string s) { text = s; }
		public static Uri Parse(string uriString) { return new Uri(uriString); }
		public override string ToString() { return text; }
	}
}

namespace Android.Util
{
	// Log.Verbose: stubs/Hosts/Android.cs
}

namespace Android.OS
{
	public static partial class Build
	{
		public static readonly string Model = System.Environment.MachineName;
	}
}

namespace Java.IO
{
	public partial class File
	{
		public File(string path) { Path = path; }
		public string Path { get; }
	}
}

namespace Java.Util
{
	public partial class Locale
	{
		public static Locale Default { get { return new Locale(); } }
		// the language's own name, as Java gives it ("Deutsch", "français"...)
		public string DisplayLanguage
		{
			get
			{
				var c = System.Globalization.CultureInfo.CurrentUICulture;
				return c.Name.Length == 0 ? "English" : new System.Globalization.CultureInfo(c.TwoLetterISOLanguageName).NativeName;
			}
		}
	}
}

// Namespaces the engine's files name in using lines only (Android.Widget, Android.Views,
// XNA's GamerServices): nothing in them is called; one marker type keeps each namespace.
namespace Android.Widget { internal static partial class NamespaceMarker { } }
namespace Android.Views { internal static partial class NamespaceMarker { } }
namespace Microsoft.Xna.Framework.GamerServices { internal static partial class NamespaceMarker { } }
