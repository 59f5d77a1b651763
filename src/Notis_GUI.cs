/*
 * Contract for a view that receives a notification list and shows one notification.
 */
namespace Notifications
{
    public interface Notis_GUI
    {
        void SetNotifications(Notis notis);
        void Display(Notification note);
    }
}
