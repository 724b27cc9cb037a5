/*
 * A recipe reference that accepts a target only when it is a project item of the EnvDTE
 * physical-folder kind, and refuses every other object, files included.
 */
using System;
using System.Runtime.Serialization;
using EnvDTE;
using VSSDKAssist.Assets.Properties;
using VSSDKAssist.Assets.References.Base;

namespace VSSDKAssist.Assets.References.VisualStudio
{
    /// <summary>
    /// Enables the recipe only on a folder inside a project.
    /// </summary>
    [Serializable]
    public class ProjectFolderReference : RecipeReferenceBase
    {
        public ProjectFolderReference(string recipe) : base(recipe) { }

        public override bool IsEnabledFor(object target)
        {
            ProjectItem item = target as ProjectItem;
            // A null or non-ProjectItem target fails the cast and gives false, and files and
            // virtual folders differ in Kind, so they fail too.
            return item != null && item.Kind == Constants.vsProjectItemKindPhysicalFolder;
        }

        public override string AppliesTo
        {
            get { return Resources.ProjectFolderReference; }
        }

        protected ProjectFolderReference(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
