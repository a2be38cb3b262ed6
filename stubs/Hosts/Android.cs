// Stand-in for Mono.Android's app model: Context, Activity, Application, Service, Intent, IntentSender,
// PendingIntent, Bundle, service binding (IBinder, IServiceConnection, ComponentName, PackageManager),
// Bitmap and Log. An activity started for a result is recorded and printed, not shown; a pending intent
// (e.g. Google Play's purchase screen) is answered by the stand-in that made it, and the answer comes back
// through Activity.OnActivityResult as on the phone. Services bound are the stand-ins in Hosts/.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	public partial class Context : Java.Lang.Object
	{
		// Bindable services of the stand-ins, by intent action (each stand-in service adds itself).
		public static readonly Dictionary<string, Func<IBinder>> Services = new Dictionary<string, Func<IBinder>>();

		/// <summary>
		/// The name is fixed here, while Android gives the running app's own package.
		/// </summary>
		public virtual string PackageName { get { return "com.springloaded.campaignclicker"; } }
		public virtual Context ApplicationContext { get { return this; } }
		public PackageManager PackageManager { get { return new PackageManager(); } }

		public bool BindService(Intent service, IServiceConnection conn, Bind flags)
		{
			// The flags are ignored and OnServiceConnected runs inside this call, while Android
			// binds asynchronously and calls it later on the main thread.
			if (service.Action == null || !Services.TryGetValue(service.Action, out Func<IBinder> make)) return false;
			conn.OnServiceConnected(new ComponentName(service.Package ?? PackageName, service.Action), make());
			return true;
		}

		public void UnbindService(IServiceConnection conn)
		{
			// Calls OnServiceDisconnected on unbind, unlike Android, which calls it only when a
			// bound service's process is lost, not when the client unbinds.
			conn.OnServiceDisconnected(null);
		}
	}

	public partial class Intent : Java.Lang.Object
	{
		public string Action { get; set; }
		public string Package { get; private set; }
		public Bundle Extras { get; } = new Bundle();

		public Intent() { }
		public Intent(string action) { Action = action; }

		public Intent SetPackage(string packageName) { Package = packageName; return this; }
		public bool HasExtra(string name) { return Extras.ContainsKey(name); }
		public Java.Lang.Object GetParcelableExtra(string name) { return Extras.GetParcelable(name); }
		public Intent PutExtra(string name, string value) { Extras.PutString(name, value); return this; }
		public Intent PutExtra(string name, int value) { Extras.PutInt(name, value); return this; }

		public override string ToString() { return "Intent { act=" + Action + (Package != null ? " pkg=" + Package : "") + " extras=" + Extras + " }"; }
	}

	// Answered by the stand-in that made it: a result code and the data sent back.
	public partial class IntentSender : Java.Lang.Object
	{
		public Func<Tuple<Android.App.Result, Intent>> Answer;
	}

	public partial interface IServiceConnection : IJavaObject
	{
		void OnServiceConnected(ComponentName name, IBinder service);
		void OnServiceDisconnected(ComponentName name);
	}

	public partial class ComponentName : Java.Lang.Object
	{
		public string PackageName, ClassName;
		public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
	}
}

namespace Android.Content.PM
{
	public partial class ResolveInfo : Java.Lang.Object { }

	public partial class PackageManager : Java.Lang.Object
	{
		public IList<ResolveInfo> QueryIntentServices(Intent intent, PackageInfoFlags flags)
		{
			var found = new List<ResolveInfo>();
			if (intent.Action != null && Context.Services.ContainsKey(intent.Action)) found.Add(new ResolveInfo());
			return found;
		}
	}
}

namespace Android.App
{
	public partial class Activity : Context
	{
		// Intents this activity started (for a result or not), newest last.
		public readonly List<Intent> StartedIntents = new List<Intent>();

		public void StartActivityForResult(Intent intent, int requestCode)
		{
			lock (StartedIntents) StartedIntents.Add(intent);
			Console.WriteLine("Activity: started " + intent + " for result " + requestCode);
		}

		public void StartIntentSenderForResult(IntentSender intent, int requestCode, Intent fillInIntent, ActivityFlags flagsMask, ActivityFlags flagsValues, int extraFlags)
		{
			// Answers at once inside the call, with Canceled when no answer was set; on Android
			// the sender's activity is shown, and OnActivityResult comes only after that activity
			// finishes.
			var answer = intent.Answer != null ? intent.Answer() : Tuple.Create(Result.Canceled, (Intent)null);
			OnActivityResult(requestCode, answer.Item1, answer.Item2);
		}

		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
	}

	public partial class Application : Context
	{
		public static Context Context { get; } = new Application();
	}

	public abstract partial class Service : Context
	{
		public abstract IBinder OnBind(Intent intent);
	}

	public partial class PendingIntent : Java.Lang.Object
	{
		public IntentSender IntentSender { get; } = new IntentSender();
	}
}

namespace Android.OS
{
	public partial interface IBinder : IJavaObject { }

	public partial interface IParcelable : IJavaObject { }

	public partial class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public bool ContainsKey(string key) { return values.ContainsKey(key); }
		public void PutInt(string key, int value) { values[key] = value; }
		public void PutString(string key, string value) { values[key] = value; }
		public void PutStringArrayList(string key, IList<string> value) { values[key] = value; }
		public void PutParcelable(string key, Java.Lang.Object value) { values[key] = value; }
		public int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public string GetString(string key) { return values.TryGetValue(key, out object v) ? v as string : null; }
		public IList<string> GetStringArrayList(string key) { return values.TryGetValue(key, out object v) ? v as IList<string> : null; }
		public Java.Lang.Object GetParcelable(string key) { return values.TryGetValue(key, out object v) ? v as Java.Lang.Object : null; }

		public override string ToString() { return "Bundle[" + string.Join(", ", values.Keys) + "]"; }
	}
}

namespace Android.Graphics
{
	public partial class Bitmap : Java.Lang.Object { }
}

namespace Android.Util
{
	public static partial class Log
	{
		public static int Verbose(string tag, string msg) { Console.WriteLine("V/" + tag + ": " + msg); return 0; }
	}
}
