using System;
using System.Runtime.Serialization;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using VSSDKAssist.Assets.Helpers;
using VSSDKAssist.Assets.References.Base;
using VSSDKAssist.Properties;

namespace VSSDKAssist.Recipes.Common.References
{
    /// <summary>
    /// Ensure the reference is only enabled when the current project implements a Package
    /// </summary>
    [Serializable]
    public class VSPackageClassReference : RecipeReferenceBase
    {
        #region Ctor

        public VSPackageClassReference(string recipe)
            : base(recipe)
        { }

        /// <summary>
        /// Deserialization constructor, passed to the base so a serialized reference can be
        /// restored.
        /// </summary>
        protected VSPackageClassReference(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        #endregion


        #region RecipeReferenceBase Members

        public override bool IsEnabledFor(object targetObject)
        {
            try
            {
                // Analyze the extension typeName and the current selected item
                var projectItem = targetObject as ProjectItem;

                // Any selection other than a project item disables the reference.
                if (projectItem == null)
                    return false;

                // Stays false when no discoverable package type matches, including when none are
                // found.
                return FindPackageClass(Site, projectItem) != null;
            }
            catch
            {
                // Any failure while reading project properties or the code model leaves the
                // reference disabled rather than raising an error.
                return false;
            }
        }

        /// <summary>
        /// Gets the package class whose code file is the project item, or null when there is none.
        /// </summary>
        public static CodeClass FindPackageClass(IServiceProvider site, ProjectItem projectItem)
        {
            var project = projectItem.ContainingProject;
            var typeHelper = new TypeDiscoveryHelper(site);

            // Get all the package types that are discoverable
            var types = typeHelper.GetTypes(typeof(Package));

            foreach (Type type in types)
            {
                // Only package types built into this project's own output assembly count; the
                // manifest module name is matched against the project's OutputFileName,
                // ignoring case.
                if (!type.Assembly.ManifestModule.Name.Equals(
                    project.Properties.Item("OutputFileName").Value.ToString(),
                    StringComparison.OrdinalIgnoreCase))
                    continue;

                // get the actual code class reference for the type defined in the target assembly
                var typeCodeClass = FileCodeModelHelper.FindCodeElementByTypeName(
                    project, type.FullName, vsCMElement.vsCMElementClass) as CodeClass;

                // Enable the reference only when the selection is the code file that implements the current extension typeName (class)
                // The first matching package class is enough, so later types are not checked.
                if (typeCodeClass != null && typeCodeClass.ProjectItem == projectItem)
                    return typeCodeClass;
            }

            return null;
        }

        public override string AppliesTo
        {
            get { return Resources.VSPackageClassReference; }
        }

        #endregion
    }
}
