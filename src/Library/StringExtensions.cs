namespace Library
{
    public static class StringExtensions
    {
        /// <summary>
        /// Text after the first start up to the next end after it; empty when either is missing.
        /// </summary>
        public static string getBetween(this string txt, string start, string end)
        {
            var from = txt.IndexOf(start);
            if (from < 0) return "";

            from += start.Length;
            var to = txt.IndexOf(end, from);
            if (to < 0) return "";

            return txt.Substring(from, to - from);
        }

        public static string Remove(this string txt, string part)
        {
            return txt.Replace(part, "");
        }

        public static string RemoveFirst(this string txt, string part)
        {
            var i = txt.IndexOf(part);
            if (i < 0) return txt;

            return txt.Remove(i, part.Length);
        }
    }
}
