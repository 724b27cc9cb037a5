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
        [Input(Required = true)]
        public Project Project { get; set; }

        [Input(Required = true)]
        public string SourceFileName { get; set; }

        protected override void OnExecute()
        {
            Project.ProjectItems.AddFromFile(SourceFileName);
        }
    }
}
