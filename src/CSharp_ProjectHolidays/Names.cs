using System.Collections.Generic;
using System.Xml;

namespace CSharp_ProjectHolidays
{
    /// <summary>
    /// Localized names keyed by Windows LCID, falling back to Default.
    /// </summary>
    public class Names
    {
        public string Default { get; set; }
        private readonly Dictionary<int, string> _names = new Dictionary<int, string>();

        public string this[int lcid]
        {
            get
            {
                if (_names.ContainsKey(lcid))
                    return _names[lcid];
                return Default;
            }
        }

        public Names()
        {
            // no default value is given here;
        }

        public Names(XmlNode names)
        {
            foreach (XmlNode name in names.ChildNodes)
            {
                // Comment nodes are skipped, as in Holidays.
                if (name.NodeType == XmlNodeType.Comment)
                    continue;

                // Each other child needs a numeric language attribute and a text child; a repeated
                // language keeps the last entry.
                _names[int.Parse(name.Attributes["language"].Value)] = name.FirstChild.Value;
            }
        }
    }
}
