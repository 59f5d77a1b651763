using System;

namespace License
{
    /// <summary>
    /// A licence that ends on a date.
    /// </summary>
    public class TimeBoxedLic
    {
        private DateTime _expiration;

        public TimeBoxedLic(DateTime expiration)
        {
            _expiration = expiration;
        }

        public DateTime ExpirationDate()
        {
            return _expiration;
        }
    }
}
