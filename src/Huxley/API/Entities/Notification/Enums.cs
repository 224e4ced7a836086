/*
 * Holds the LayoutType enum that a NotificationDetail is constructed with; Unset is its only
 * member.
 */
namespace VALNEVIK.Huxley.API.Entities.Notification
{
    public static class Enums
    {
        public enum LayoutType
        {
            Unset
        }
    }
}
