using System;
using EnvDTE;

namespace VSSDKAssist.Assets.Helpers
{
    /// <summary>
    /// Helpers over the items of Visual Studio projects.
    /// </summary>
    public static class VSIPHelper
    {
        /// <summary>
        /// Returns the item named name (ignoring case) among items, and below them when recursive; null when none.
        /// </summary>
        public static ProjectItem FindItemByName(ProjectItems items, string name, bool recursive)
        {
            if (items == null)
            {
                return null;
            }
            foreach (ProjectItem item in items)
            {
                if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
                if (recursive)
                {
                    ProjectItem found = FindItemByName(item.ProjectItems, name, true);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
