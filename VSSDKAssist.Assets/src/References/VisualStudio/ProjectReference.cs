/*
 * Lets a recipe apply only when its target is an EnvDTE Project, and supplies the text describing
 * that target from the project's resources.
 */
using System;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using VSSDKAssist.Assets.References.Base;

namespace VSSDKAssist.Assets.References.VisualStudio
{
    [Serializable]
    public class ProjectReference : RecipeReferenceBase
    {
        /// <summary>
        /// The recipe name is passed unchanged to the base class.
        /// </summary>
        public ProjectReference(string recipe) : base(recipe) { }

        public override string AppliesTo
        {
            get
            {
                return Properties.Resources.ProjectReference;
            }
        }

        public override bool IsEnabledFor(object target)
        {
            // The as cast yields null for a null target or any object that is not a Project, so
            // those return false.
            Project project = target as Project;

            if (project != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This constructor is necessary so that the class is serializable
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ProjectReference(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
    }
}
