using System;
using System.Linq;
using System.Xml.Linq;

namespace VSSDKAssist.Recipes.Common.Helpers
{
    /// <summary>
    /// Reads entries of resx files.
    /// </summary>
    public static class ResxHelper
    {
        /// <summary>
        /// The text of the entry named id in the resx file at path; null when there is no such text entry
        /// (entries of other types are skipped).
        /// </summary>
        public static string GetResxTextValueById(IServiceProvider provider, string path, string id)
        {
            XElement data = XDocument.Load(path).Root.Elements("data")
                .FirstOrDefault(d => (string)d.Attribute("name") == id && d.Attribute("type") == null && d.Attribute("mimetype") == null);
            return data == null ? null : (string)data.Element("value");
        }
    }
}
