/*
 * Licence notification for an expired licence; its text is the localized IDS_TimeLicExpired
 * resource.
 */
using License;
using UserPC;

namespace Notifications
{
    public class ExpiredLic_Noti : TimeLic_Noti
    {
        public ExpiredLic_Noti(Apka app) : base(app)
        {
        }

        public override string Content()
        {
            return Txt.Get("IDS_TimeLicExpired");
        }
    }
}
