using System;

namespace BrasaVel.Notifications
{
    /// <summary>
    /// Plain data. Action, Sound and NotificationTimer keep their type defaults unless set.
    /// </summary>
    public class SpringNotification
    {
        public string Title;
        public string Message;
        public string Action;
        public string Sound;
        public DateTime NotificationTimer;
        public string NotificationID;
        public int androidID;

        /// <summary>
        /// default, just to create a bst notification with a Title, message and action button
        /// </summary>
        public SpringNotification()
        {
            Title = "Default Title";
            Message = "Default Message";
            NotificationID = "DefaultID";
            // 0 matches the default UniqueIDForMessageType used by the manager.
            androidID = 0;
        }
    }
}
