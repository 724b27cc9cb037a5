using System.ComponentModel.Design;
using System.Drawing;
using EnvDTE;

namespace VSSDKAssist.Recipes.Common.Helpers
{
    /// <summary>
    /// Helpers shared by the wizard pages.
    /// </summary>
    public static class CustomPageHelper
    {
        /// <summary>
        /// Whether fileName already exists in the folder of the project that the dictionary holds under projectKey.
        /// The folder under folderKey is a ProjectItem, or a path below the project (empty for the project itself).
        /// </summary>
        public static bool ProjectItemExists(IDictionaryService dictionary, string projectKey, string folderKey, string fileName)
        {
            Project project = dictionary.GetValue(projectKey) as Project;
            object folder = dictionary.GetValue(folderKey);
            ProjectItems items = folder is ProjectItem ? ((ProjectItem)folder).ProjectItems : project == null ? null : project.ProjectItems;
            if (folder is string)
            {
                foreach (string name in ((string)folder).Split('\\', '/'))
                {
                    if (name.Length > 0 && items != null)
                    {
                        ProjectItem item = Find(items, name);
                        items = item == null ? null : item.ProjectItems;
                    }
                }
            }
            return items != null && Find(items, fileName) != null;
        }

        /// <summary>
        /// The picture of that name among the recipes' resources; null when there is none.
        /// </summary>
        public static Bitmap GetBitmapResource(string name)
        {
            return VSSDKAssist.Properties.Resources.ResourceManager.GetObject(name) as Bitmap;
        }

        private static ProjectItem Find(ProjectItems items, string name)
        {
            foreach (ProjectItem item in items)
            {
                if (string.Equals(item.Name, name, System.StringComparison.OrdinalIgnoreCase))
                    return item;
            }
            return null;
        }
    }
}
