/*
 * Licence notification for a licence close to expiry; its text shows how many days remain.
 */
using License;
using System;
using UserPC;

namespace Notifications
{
    public class ExpiringLic_Noti : TimeLic_Noti
    {
        public ExpiringLic_Noti(Apka app) : base(app)
        {
        }

        public override string Content()
        {
            return string.Format(Txt.Get("IDS_TrialIsAboutToExpire_format"),DaysRemained());
        }

        /// <summary>
        /// Reads the licence again on each call. TimeSpan.Days truncates, so 2 days 23 hours left
        /// gives 2; a licence that is not time-boxed gives -1.
        /// </summary>
        public int DaysRemained()
        {
            var lic_reader = new LicenseReader(app);
            lic_reader.Check();

            var time = lic_reader.GetExpirationDate();
            if(time is TimeBoxedLic)
            {
                return (time.ExpirationDate() - DateTime.Now).Days;
            }

            return -1;
        }
    }
}
