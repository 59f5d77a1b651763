/*
 * Base of all parsed HTML nodes: empty text plus the tag's attributes.
 */
using System;
using System.Collections.Generic;

namespace Notifications
{
    public class HTMLItem
    {
        protected Dictionary<string, string> _attributes = new Dictionary<string, string>();

        public virtual string GetPlainText()
        {
            return "";
        }

        /// <summary>
        /// Keeps only pieces with exactly one "=", so href="x" stores href; a repeated attribute
        /// name throws from Dictionary.Add.
        /// </summary>
        public virtual void AddAttribute(string attribute)
        {
            var val = attribute.Split("=".ToCharArray());

            if(val.Length == 2)
            {
                _attributes.Add(val[0], val[1]);
            }
        }
    }
}
