/*
 * Base licence notification for one installed app version. It is titled with the app and version
 * and links to a purchase page from Links. It matches the current culture's two-letter language
 * code, and its ID comes from the installation date.
 */
using License;
using System;
using System.Globalization;
using UserPC;

namespace Notifications
{
    public class TimeLic_Noti : Notification
    {
        protected Apka app;

        public TimeLic_Noti(Apka app)
        {
            this.app = app;
        }

        public override string Header()
        {
            return app.GetApp() + " " + app.GetVersion();
        }

        public override string Content()
        {
            return "";
        }

        public override string Link()
        {
            var link = new Links().Get(app.GetApp().ToString());
            if(!string.IsNullOrWhiteSpace(link))
            {
                return link;
            }

            return "";
        }

        public override bool IsLanguage(string lng)
        {
            return lng.Equals(CultureInfo.CurrentCulture.TwoLetterISOLanguageName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Apps installed at the same tick get the same ID, so they count as equal and excluding
        /// one excludes both.
        /// </summary>
        public override string ID()
        {
            return ID(new LicenseReader(app).GetInstalationDate().Ticks);
        }

        public override string LinkLabel()
        {
            return Txt.Get("IDS_BuyNow");
        }

        /// <summary>
        /// RSS_Notis uses this to match forum tags to installed apps.
        /// </summary>
        public string AppName { get { return app.GetApp().ToString(); } }
    }
}
