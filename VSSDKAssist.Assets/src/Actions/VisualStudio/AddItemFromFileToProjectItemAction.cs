using System.IO;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using VSSDKAssist.Assets.Actions.Base;

namespace VSSDKAssist.Assets.Actions.VisualStudio
{
    /// <summary>
    /// Copies a file into a project folder under a new name and adds it to that folder.
    /// </summary>
    public class AddItemFromFileToProjectItemAction : ActionBase
    {
        /// <summary>
        /// Gets/Sets the file to copy.
        /// </summary>
        [Input(Required = true)]
        public string SourceFileName { get; set; }

        /// <summary>
        /// Gets/Sets the name of the copy.
        /// </summary>
        [Input(Required = true)]
        public string TargetFileName { get; set; }

        /// <summary>
        /// Gets/Sets the project folder.
        /// </summary>
        [Input(Required = true)]
        public ProjectItem InputProjectItem { get; set; }

        /// <summary>
        /// Gets/Sets the added item.
        /// </summary>
        [Output]
        public ProjectItem ProjectItem { get; set; }

        protected override void OnExecute()
        {
            string folder = InputProjectItem.Properties.Item("FullPath").Value.ToString();
            string targetFile = Path.Combine(folder, TargetFileName);
            File.Copy(SourceFileName, targetFile, true);
            ProjectItem = InputProjectItem.ProjectItems.AddFromFile(targetFile);
        }
    }
}
