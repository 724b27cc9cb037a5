using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using VSSDKAssist.Assets.Actions.Base;

namespace VSSDKAssist.Assets.Actions.VisualStudio
{
    /// <summary>
    /// Adds an existing file to a project.
    /// </summary>
    public class AddItemFromFileToProjectAction : ActionBase
    {
        /// <summary>
        /// Gets/Sets the project.
        /// </summary>
        [Input(Required = true)]
        public Project Project { get; set; }

        /// <summary>
        /// Gets/Sets the file to add.
        /// </summary>
        [Input(Required = true)]
        public string SourceFileName { get; set; }

        protected override void OnExecute()
        {
            Project.ProjectItems.AddFromFile(SourceFileName);
        }
    }
}
