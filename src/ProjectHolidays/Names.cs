using System.Collections.Generic;
using System.Xml;

namespace ProjectHolidays
{
	public class Names
	{
		/// <summary>
		/// Gets or sets the default name.
		/// </summary>
		public string Default { get; set; }

		/// <summary>
		/// Gets the name for the specified locale identifier. If not available, returns the default name.
		/// </summary>
		public string this[int lcid] { get { return !_names.ContainsKey(lcid) ? Default : _names[lcid]; } }

		private readonly Dictionary<int, string> _names = new Dictionary<int, string>();

		public Names() { }

        public Names(XmlNode names)
        {
                foreach (XmlNode currentNode in names.ChildNodes)
                {
                    // XML comments are skipped, as in Holidays.
                    if (currentNode.NodeType == XmlNodeType.Comment) { continue; }
                    // The language attribute must be a numeric locale identifier; a repeated
                    // identifier keeps the last value.
                    _names[int.Parse(currentNode.Attributes["language"].Value)] = currentNode.FirstChild.Value;
                }
        }
    }
}
