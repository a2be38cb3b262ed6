/*
 * Schedules local notifications with the Android AlarmManager and shows them when the alarm's
 * broadcast reaches this receiver. CreateNotification packs heading, body, id and sound name into
 * a broadcast PendingIntent and sets a one-shot or repeating alarm. OnReceive reads those extras
 * back and posts a notification that opens the app. The uniqueIDForMessageType value ties
 * scheduling, display and cancelling together, because it serves as both the request code and the
 * notification id.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Media;
using Android.Net;

namespace BrasaVel.Notifications
{
	/// <summary>
	/// The receiver also hears the boot-completed broadcast, besides the explicit alarm intents
	/// built below; OnReceive returns early for it.
	/// </summary>
	[BroadcastReceiver(Enabled = true)]
	[IntentFilter(new[] { "android.intent.action.BOOT_COMPLETED" })]
	public class NotificationsAndroid : BroadcastReceiver
	{
		// The request code is uniqueIDForMessageType, and extras take no part in PendingIntent
		// matching, so the same id yields the same PendingIntent. UpdateCurrent then replaces its
		// extras with the new heading, body and sound. A null soundEffect travels as the string
		// "none".
		PendingIntent AlarmPendingIntent(string heading, string body, int uniqueIDForMessageType, SoundEffect soundEffect)
		{
			Intent notIntent = new Intent(Application.Context, typeof(NotificationsAndroid));
			notIntent.PutExtra("body", body);
			notIntent.PutExtra("heading", heading);
			notIntent.PutExtra("identifier", uniqueIDForMessageType);
			if (soundEffect == null)
			{
				notIntent.PutExtra("useSound", "none");
			}
			else
			{
				notIntent.PutExtra("useSound", soundEffect.Name);
			}
			return PendingIntent.GetBroadcast(Application.Context, uniqueIDForMessageType, notIntent, 
				PendingIntentFlags.UpdateCurrent);
		}

		public override void OnReceive(Context context, Intent intent)
		{
			// A boot broadcast carries no notification extras, so nothing is posted for it.
			if (intent.Action == Intent.ActionBootCompleted)
			{
				return;
			}
			NotificationManager manager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
			Intent notificationIntent = context.PackageManager.GetLaunchIntentForPackage (context.PackageName);
			notificationIntent.AddFlags (ActivityFlags.ClearTop);
			// Using the message id as the request code gives each message type its own content
			// intent.
			PendingIntent pendingIntent = PendingIntent.GetActivity(context, intent.GetIntExtra("identifier", 0), notificationIntent, PendingIntentFlags.UpdateCurrent);

			Notification.Builder builder = new Notification.Builder(Application.Context)
				.SetSmallIcon(global::Android.Resource.Drawable.SymDefAppIcon)
				.SetContentTitle(intent.GetStringExtra("heading"))
				.SetContentText(intent.GetStringExtra("body"))
				.SetPriority((int)NotificationPriority.Low)
				.SetDefaults(NotificationDefaults.Vibrate)
				.SetContentIntent(pendingIntent)
				.SetAutoCancel(true);
			if(intent.GetStringExtra("useSound") == "none")
			{
				builder.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification));
			}
			else
			{
				builder.SetSound(global::Android.Net.Uri.Parse("android.resource://" + context.PackageName + "/raw/" + intent.GetStringExtra("useSound")));
			}
			Notification n = builder.Build();
			// The notification id is the message id, so a later alarm of the same type replaces
			// the notification still on screen.
			manager.Notify(intent.GetIntExtra("identifier", 0), n);
		}

		public void CreateNotification(string heading, string body, DateTime dateTime, out bool notificationsEnabled, SoundEffect soundEffect
			, int uniqueIDForMessageType, NotificationsManager.RepeatType repeatType)
		{
			// notificationsEnabled is set to true whatever happens afterwards.
			notificationsEnabled = true;
			DateTime toCompareTo = dateTime;
			long fireTicks = toCompareTo.Ticks;
			// The delay is dateTime minus the current time, and it is added to ElapsedRealtime
			// because both alarms below use the elapsed-time clock; e.g. a dateTime 90 seconds
			// ahead fires at ElapsedRealtime() + 90000.
			TimeSpan ts = new TimeSpan(fireTicks - DateTime.UtcNow.Ticks);
			PendingIntent pendingIntent = AlarmPendingIntent(heading, body, uniqueIDForMessageType, soundEffect);
			AlarmManager alarmManager = (AlarmManager)Application.Context.GetSystemService(Context.AlarmService);
			// The one-shot alarm wakes the device. The repeating one uses ElapsedRealtime without
			// wakeup, so repeats wait until the device is awake, and SetInexactRepeating lets the
			// system shift their times.
			if (repeatType == NotificationsManager.RepeatType.None)
			{
				alarmManager.Set(AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + (long)ts.TotalMilliseconds, pendingIntent);
			}
			else
			{
				long interval = 0;
				switch (repeatType)
				{
					case NotificationsManager.RepeatType.Minute:
						interval = 1000 * 60;
						break;
					case NotificationsManager.RepeatType.Hour:
						interval = 1000 * 60 * 60;
						break;
					case NotificationsManager.RepeatType.Day:
						interval = 1000 * 60 * 60 * 24;
						break;
					case NotificationsManager.RepeatType.Week:
						interval = 1000 * 60 * 60 * 24 * 7;
						break;
					case NotificationsManager.RepeatType.Month:
						// Month and Year need a long literal: 30 days is 2,592,000,000 ms, above
						// the int maximum of 2,147,483,647, while a week's 604,800,000 still fits.
						interval = 1000L * 60 * 60 * 24 * 30;
						break;
					case NotificationsManager.RepeatType.Year:
						interval = 1000L * 60 * 60 * 24 * 365;
						break;
					default:
						throw new Exception("ENUM TYPE FOR REPEATING NOTIFICATION INVALID");
				}
				alarmManager.SetInexactRepeating(AlarmType.ElapsedRealtime, SystemClock.ElapsedRealtime() + (long)ts.TotalMilliseconds, interval, pendingIntent);

			}
		}

		public void CancelSpecificNotification(int androidID)
		{
			AlarmManager alarmManager = (AlarmManager)Application.Context.GetSystemService(Context.AlarmService);
			// The PendingIntent is rebuilt with the same id so AlarmManager matches the scheduled
			// one; the empty heading and body don't affect matching.
			PendingIntent pendingIntent = AlarmPendingIntent("", "", androidID, null);
			alarmManager.Cancel(pendingIntent);
		}

		public void CancelAllNotifications(int[] allNotificationIDs )
		{
		}

		public List<SpringNotification> GetAllNotifications()
		{
			return new List<SpringNotification>();
		}
	}

}
