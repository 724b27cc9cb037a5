/*
 * Decides whether a recipe reference applies to a target by accepting a Visual Studio solution or
 * a solution folder and rejecting anything else. Its description text comes from a resource
 * string, and a protected constructor restores the state from serialized data.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Practices.RecipeFramework;
using VSSDKAssist.Properties;
using Microsoft.VisualStudio.Modeling.Shell;

using VSLangProj;

using VSSDKAssist.Assets.References.Base;


namespace VSSDKAssist.Recipes.Common.References
{
    [Serializable]
    public class SolutionOrSolutionFolderReference : TemplateReferenceBase
    {
        public SolutionOrSolutionFolderReference(string recipe) : base(recipe)
        {
        }
        
        public override bool IsEnabledFor(object target)
        {
            if (target is EnvDTE.Solution)
            {
                return true;
            }

            // Solution folders appear as Project objects in DTE, so the wrapped Object tells them
            // apart from ordinary projects. Those projects, and null, return false.
            EnvDTE.Project project = target as EnvDTE.Project;

            if (project != null && project.Object is EnvDTE80.SolutionFolder)
            {
                return true;
            }

            return false;
        }

        public override string AppliesTo
        {
            get
            {
                return Resources.VSSolutionOrFolderRef;
            }
        }

        /// <summary>
        /// Used by the serialization runtime when the reference is deserialized.
        /// </summary>
        protected SolutionOrSolutionFolderReference(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
