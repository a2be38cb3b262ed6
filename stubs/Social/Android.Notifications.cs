// Stand-in for the Mono.Android parts behind 007's local notifications: the alarm and notification services
// (Context.GetSystemService), Notification.Builder, broadcast receivers and their pending intents, SystemClock,
// RingtoneManager. An alarm set is kept in AlarmManager.Alarms (and printed); a notification shown is printed.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.Content
{
	public partial class Context
	{
		public const string AlarmService = "alarm";
		public const string NotificationService = "notification";
		static readonly AlarmManager alarms = new AlarmManager();
		static readonly NotificationManager notifications = new NotificationManager();

		public Java.Lang.Object GetSystemService(string name)
		{
			// Only these two services exist here, and any other name gives null, where Android
			// returns that system service.
			return name == AlarmService ? alarms : name == NotificationService ? notifications : null;
		}
	}

	public abstract partial class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive(Context context, Intent intent);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed partial class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; }
	}

	public partial class Intent
	{
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public Type Component { get; private set; }
		public Intent(Context packageContext, Type type) { Component = type; }
		public int GetIntExtra(string name, int defaultValue) { return Extras.ContainsKey(name) ? Extras.GetInt(name) : defaultValue; }
		public string GetStringExtra(string name) { return Extras.GetString(name); }
	}
}

namespace Android.Content.PM
{
	public partial class PackageManager
	{
		public Intent GetLaunchIntentForPackage(string packageName) { return new Intent("android.intent.action.MAIN").SetPackage(packageName); }
	}
}

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class IntentFilterAttribute : Attribute
	{
		public string[] Actions { get; private set; }
		public IntentFilterAttribute(string[] actions) { Actions = actions; }
	}

	public partial class PendingIntent
	{
		public Intent Intent { get; private set; }
		public int RequestCode { get; private set; }
		public bool IsBroadcast { get; private set; }

		public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return new PendingIntent { Intent = intent, RequestCode = requestCode, IsBroadcast = true };
		}

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return new PendingIntent { Intent = intent, RequestCode = requestCode };
		}

		// As on the phone, two pending intents match when their request code and intent's target match.
		internal bool Matches(PendingIntent other) { return other.RequestCode == RequestCode && other.IsBroadcast == IsBroadcast && other.Intent?.Component == Intent?.Component; }
	}

	public partial class AlarmManager : Java.Lang.Object
	{
		public partial class Alarm { public AlarmType Type; public long TriggerAtMillis, IntervalMillis; public PendingIntent Operation; }

		public readonly List<Alarm> Alarms = new List<Alarm>();

		public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) { SetInexactRepeating(type, triggerAtMillis, 0, operation); }

		public void SetInexactRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
		{
			lock (Alarms)
			{
				Cancel(operation);
				// Nothing here ever delivers an alarm to its receiver; Android broadcasts the
				// pending intent at the trigger time.
				Alarms.Add(new Alarm { Type = type, TriggerAtMillis = triggerAtMillis, IntervalMillis = intervalMillis, Operation = operation });
			}
			Console.WriteLine("AlarmManager: " + operation.Intent + " in " + (triggerAtMillis - Android.OS.SystemClock.ElapsedRealtime()) + " ms" + (intervalMillis > 0 ? ", every " + intervalMillis + " ms" : ""));
		}

		public void Cancel(PendingIntent operation)
		{
			lock (Alarms) Alarms.RemoveAll(a => a.Operation.Matches(operation));
		}
	}

	public partial class NotificationManager : Java.Lang.Object
	{
		public void Notify(int id, Notification notification)
		{
			// Only prints; unlike Android, the id is not used to replace or track an earlier
			// notification.
			Console.WriteLine("Notification " + id + ": " + notification.Title + " - " + notification.Text);
		}
	}

	public partial class Notification : Java.Lang.Object
	{
		public string Title, Text;

		public partial class Builder
		{
			readonly Notification built = new Notification();
			public Builder(Context context) { }
			/// <summary>
			/// Like every setter here other than title and text, this keeps nothing; Android stores
			/// each value in the notification.
			/// </summary>
			public Builder SetSmallIcon(int icon) { return this; }
			public Builder SetContentTitle(string title) { built.Title = title; return this; }
			public Builder SetContentText(string text) { built.Text = text; return this; }
			public Builder SetPriority(int priority) { return this; }
			public Builder SetDefaults(NotificationDefaults defaults) { return this; }
			public Builder SetContentIntent(PendingIntent intent) { return this; }
			public Builder SetAutoCancel(bool autoCancel) { return this; }
			public Builder SetSound(Android.Net.Uri sound) { return this; }
			public Notification Build() { return built; }
		}
	}
}

namespace Android.OS
{
	public static partial class SystemClock
	{
		public static long ElapsedRealtime() { return System.Environment.TickCount64; }
	}
}

namespace Android.Media
{
	public static partial class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type) { return Android.Net.Uri.Parse("content://settings/system/notification_sound"); }
	}
}

namespace Android
{
	public partial class Resource
	{
		public partial class Drawable { public const int SymDefAppIcon = 17301651; }
	}
}

// Namespace 007's FriendsList names in a using line only.
namespace Android.Telephony { internal static partial class NamespaceMarker { } }
