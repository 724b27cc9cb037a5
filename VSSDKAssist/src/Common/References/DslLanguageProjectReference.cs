/*
 * Decides whether a recipe reference applies to a project by walking its items with
 * ProjectItemIterator and enabling it once any item's Extension property equals ".dsl", ignoring
 * case. Targets that are not EnvDTE projects are rejected at once. AppliesTo returns resource
 * text, and the protected constructor rebuilds the reference during deserialization.
 */
using System;
using System.Runtime.Serialization;
using EnvDTE;
using VSSDKAssist.Assets.Helpers;
using VSSDKAssist.Assets.References.Base;
using VSSDKAssist.Properties;
using VSSDKAssist.Recipes.Common;

namespace VSSDKAssist.Recipes.Common.References
{
    [Serializable]
    public class DslLanguageProjectReference : RecipeReferenceBase
    {
        private const string DslExtension = ".dsl";

        public DslLanguageProjectReference(string recipe) : base(recipe) {}

        
        public override bool IsEnabledFor(object target)
        {
            var project = target as Project;
            if (project == null)
                return false;

            var iterator = new ProjectItemIterator(project);
            foreach (ProjectItem item in iterator)
            {
                try
                {
                    // Reading the Extension property can throw for items that lack it, so the
                    // empty catch skips that item and the scan continues with the next one.
                    if (item.Properties.Item("Extension").Value.ToString().Equals(DslExtension, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
                catch
                {
                }
            }

            // Reached when no item matched, including a project with no items at all.
            return false;
        }
        
        public override string AppliesTo
        {
            get {return Resources.DslLanguageProjectReference;}
        }
    
        protected DslLanguageProjectReference(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}
