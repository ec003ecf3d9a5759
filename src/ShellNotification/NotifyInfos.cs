/*
 * Carries one shell change notification kind and up to two item strings; the constructor starts
 * both items as empty strings rather than null.
 */
using System;

namespace ShellNotification
{
    /// <summary>
    /// Notification data sent to subscribers
    /// </summary>
    public struct NotifyInfos
    {
        public ShellNotifications.SHCNE Notification;
        public String Item1;
        public String Item2;
        public NotifyInfos(ShellNotifications.SHCNE notification)
        {
            Notification = notification;
            Item1 = "";
            Item2 = "";
        }
        
    }
}
