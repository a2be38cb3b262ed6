/*
 * Schedules local notifications by turning a delay in seconds into a UTC fire time and passing it
 * to the Android implementation. Constructing a NotificationsManager fills the two static platform
 * instances, so one must be constructed before any scheduling or listing call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;

namespace BrasaVel.Notifications
{
    public class NotificationsManager
    {
        /// <summary>
        /// Minute is the default on the DateTime and repeating overloads, so a one-off notification
        /// must pass None explicitly.
        /// </summary>
        public enum RepeatType { Minute, Hour, Day, Week, Month, Year, None }; // used for repeating notifications only

        public static NotificationsIOS iosNotifications;
		public static NotificationsAndroid androidNotifications;

		/// <summary>
		/// Each new instance replaces the shared static platform objects.
		/// </summary>
		public NotificationsManager()
		{
			iosNotifications = new NotificationsIOS ();
			androidNotifications = new NotificationsAndroid ();
		}

        public void ClearAllNotifications()
        {
		}

		/// <summary>
		/// Only a RepeatUnit of None is forwarded; any other value schedules nothing and still
		/// reports notifications as enabled. For example, secondsToFire 90 at 12:00:00 UTC gives a
		/// fire time of 12:01:30 UTC.
		/// </summary>
		public void CreateLocalNotification(
            string heading, 
            string body, 
            int secondsToFire, 
            out bool NotificationsAreEnabled, 
            bool WillVibrate = false, 
            SoundEffect notificationsound = null, 
            int UniqueIDForMessageType = 0, 
            RepeatType RepeatUnit = RepeatType.None)
		{
			NotificationsAreEnabled = true;
			System.DateTime TimeForMessageToFire = System.DateTime.UtcNow; // we use utc time to compare the message timers
			TimeForMessageToFire = TimeForMessageToFire.AddSeconds (secondsToFire);
			if (RepeatUnit == RepeatType.None) 
			{
				// The third argument is a DateTime, so overload resolution picks the DateTime
				// overload below, not this method.
				CreateLocalNotification (heading, body, TimeForMessageToFire, out NotificationsAreEnabled, WillVibrate, notificationsound, UniqueIDForMessageType, RepeatUnit);
			}
		}

		/// <summary>
		/// Hands everything except WillVibrate to NotificationsAndroid.CreateNotification, which
		/// sets NotificationsAreEnabled.
		/// </summary>
		public void CreateLocalNotification (string heading, string body, System.DateTime TimeOfFire, out bool NotificationsAreEnabled, bool WillVibrate = false, SoundEffect notificationsound = null, int UniqueIDForMessageType = 0, RepeatType RepeatUnit = RepeatType.Minute)
		{
			androidNotifications.CreateNotification (heading, body, TimeOfFire, out NotificationsAreEnabled, notificationsound, UniqueIDForMessageType, RepeatUnit);
		}

		/// <summary>
		/// Computes the first fire time in the same way and rejects None by throwing, because a
		/// one-off notification belongs to the other method.
		/// </summary>
		public void CreateScheduledRepeatingLocalNotification (string heading, string body, int secondsToFire, out bool NotificationsAreEnabled, bool WillVibrate = false, SoundEffect notificationsound = null, int UniqueIDForMessageType=0, RepeatType RepeatUnit=RepeatType.Minute)
		{
			NotificationsAreEnabled = true;
			DateTime TimeOfFire = DateTime.UtcNow; // we use utc time to compare the message timers
			TimeOfFire = TimeOfFire.AddSeconds (secondsToFire);
			
			if (RepeatUnit == RepeatType.None)
				throw new Exception ("Create Non Repeating Notification Instead");

			CreateLocalNotification (heading, body, TimeOfFire, out NotificationsAreEnabled, WillVibrate,notificationsound,UniqueIDForMessageType,RepeatUnit);
		}

        /// <summary>
        /// Reads only the Android list, so it throws if no NotificationsManager has been
        /// constructed yet.
        /// </summary>
        public List<SpringNotification> GetAllScheduledLocalNotifications()
        {
            return androidNotifications.GetAllNotifications();
		}

		public void CancelSpecifcNotifications(string index)
		{
		}
    }
}
