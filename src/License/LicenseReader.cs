using Microsoft.Win32;
using System;
using System.Globalization;

namespace License
{
    /// <summary>
    /// Reads the dates of an app's version key under HKEY_LOCAL_MACHINE\SOFTWARE\BRAMETIX.
    /// </summary>
    public class LicenseReader
    {
        private Apka _app;
        private TimeBoxedLic _expiration;

        public LicenseReader(Apka app)
        {
            _app = app;
        }

        public void Check()
        {
            var date = readDate("ExpirationDate");
            _expiration = date.HasValue ? new TimeBoxedLic(date.Value) : null;
        }

        /// <summary>
        /// Null when the licence has no time box. Fewer than 14 days left is expiring.
        /// </summary>
        public LicState GetState()
        {
            if (_expiration == null) return null;

            var left = _expiration.ExpirationDate() - DateTime.Now;
            if (left < TimeSpan.Zero) return new ExpiredState();
            if (left < TimeSpan.FromDays(14)) return new ExpiringState();

            return new ActiveState();
        }

        public TimeBoxedLic GetExpirationDate()
        {
            return _expiration;
        }

        /// <summary>
        /// Read on each call, so Check is not needed. DateTime.MinValue when there is none.
        /// </summary>
        public DateTime GetInstalationDate()
        {
            return readDate("InstallDate") ?? DateTime.MinValue;
        }

        private DateTime? readDate(string name)
        {
            DateTime date;
            if (DateTime.TryParseExact(ReadValue(_app, name), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }

            return null;
        }

        internal static string ReadValue(Apka app, string name)
        {
            var path = $"SOFTWARE\\BRAMETIX\\{app.GetApp()}\\{app.GetVersion()}";
            using (var key = Registry.LocalMachine.OpenSubKey(path))
            {
                return key?.GetValue(name) as string;
            }
        }
    }
}
