// Stands in for the recipe framework library's ProjectItemConverter: a project item as text and back.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using EnvDTE;

namespace Microsoft.Practices.RecipeFramework.Library.Converters
{
    /// <summary>The text of an item is its path below the solution folder; text is found again through the DTE
    /// of the context (null when no item has that path).</summary>
    public class ProjectItemConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (!(value is string text)) return base.ConvertFrom(context, culture, value);
            var dte = context?.GetService(typeof(DTE)) as DTE;
            return text.Length == 0 || dte == null ? null : dte.Solution.FindProjectItem(Path.Combine(SolutionFolder(dte), text));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (!(value is ProjectItem item) || destinationType != typeof(string)) return base.ConvertTo(context, culture, value, destinationType);
            var path = item.Properties.Item("FullPath").Value.ToString().TrimEnd('/', '\\');
            var folder = SolutionFolder(item.DTE);
            return path.StartsWith(folder, StringComparison.OrdinalIgnoreCase) ? path.Substring(folder.Length).TrimStart('/', '\\') : path;
        }

        static string SolutionFolder(DTE dte) => Path.GetDirectoryName(dte.Solution.FullName);
    }
}
