/*
 * Exposes the local-notification surface with no scheduling behind it. Each call returns at once:
 * the enabled checks report true, creation and cancellation do nothing, and listing returns an
 * empty list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;

namespace BrasaVel.Notifications
{
    public class NotificationsIOS
	{
		/// <summary>
		/// Returns true regardless of device settings.
		/// </summary>
		public bool CheckIfNotificationEnabled() 
		{
			return true;
		}

        private void CreateNotification (string heading, string body, System.DateTime TimeOfNotifacation, SoundEffect notificationsound = null, int UniqueIDForMessageType = 0, NotificationsManager.RepeatType RepeatInterval = NotificationsManager.RepeatType.Year)
		{
        }

		/// <summary>
		/// Only sets NotificationsAreEnabled to true; no notification is created.
		/// </summary>
		public void CreateLocalNotification(string heading, string body, DateTime TimeOfNotifacation, out bool NotificationsAreEnabled, SoundEffect notificationsound = null, int UniqueIDForMessageType = 0, NotificationsManager.RepeatType RepeatType = NotificationsManager.RepeatType.Minute)
		{
			NotificationsAreEnabled = true;
		}

		public void CancelSpecificNotification (string id)
		{
		}

		public void ClearAllNotifications ()
		{
		}

		public List<SpringNotification> GetAllNotifications()
		{
			return new List<SpringNotification>();
		}
	}
}
