/*
 * Licence notification for an active licence, with all TimeLic_Noti behaviour unchanged.
 */
using License;

namespace Notifications
{
    public class ActiveLic_Noti : TimeLic_Noti
    {
        public ActiveLic_Noti(Apka app) : base(app)
        {
        }
    }
}
