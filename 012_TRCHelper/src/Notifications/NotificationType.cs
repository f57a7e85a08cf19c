/*
 * Categories of notification, from a generic one to specific error cases.
 */
namespace TRC_Helper.Notifications
{
    public enum NotificationType
    {
        Generic,
        FriendNotOnSpringServer,
        f_ERROR,
        f_USER_NOT_FOUND
    }
}
