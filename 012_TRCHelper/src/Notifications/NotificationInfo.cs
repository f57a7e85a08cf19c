namespace TRC_Helper.Notifications
{
    /// <summary>
    /// One notification waiting in NotificationManager. For f_USER_NOT_FOUND the text is the name
    /// that was looked up.
    /// </summary>
    public class NotificationInfo
    {
        public string Text;
        public NotificationType notificationtype;

        public NotificationInfo(string _Text, NotificationType _notificationtype)
        {
            Text = _Text;
            notificationtype = _notificationtype;
        }

        public string GetDisplayText()
        {
            if (notificationtype == NotificationType.f_USER_NOT_FOUND)
            {
                return TextDB.TRCText.GetText(TextDB.StringID.UserNotFound) + Text;
            }
            return Text;
        }
    }
}
