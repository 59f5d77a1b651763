/*
 * Contract for a component that shows one notification to the user.
 */
using System.Windows.Forms;

namespace Notifications
{
    public interface INotificator
    {
        void Display(Notification note);
    }
}
