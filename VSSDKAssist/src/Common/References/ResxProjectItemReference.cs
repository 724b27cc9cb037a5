/*
 * A recipe reference that accepts a project item whose name ends in the .resx extension, compared
 * without regard to case, and describes its scope with the ResxProjectItemReference resource
 * string.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using EnvDTE;
using VSSDKAssist.Assets.References.Base;
using VSSDKAssist.Properties;

namespace VSSDKAssist.Recipes.Common.References
{
    /// <summary>
    /// Enables the recipe on resource files (.resx, any case) of a project.
    /// </summary>
    [Serializable]
    public class ResxProjectItemReference : RecipeReferenceBase
    {
        private const string ResxExtension = ".resx";

        public ResxProjectItemReference(string recipe) : base(recipe) { }

        public override string AppliesTo
        {
            get { return Resources.ResxProjectItemReference; }
        }

        public override bool IsEnabledFor(object target)
        {
            ProjectItem item = target as ProjectItem;
            // Path.GetExtension keeps the dot, so Strings.RESX yields .RESX and matches, while a
            // name with no extension yields an empty string and fails.
            return item != null && Path.GetExtension(item.Name).Equals(ResxExtension, StringComparison.OrdinalIgnoreCase);
        }

        protected ResxProjectItemReference(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
