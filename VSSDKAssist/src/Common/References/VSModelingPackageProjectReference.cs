/*
 * Enables a recipe reference for a project whose build output is the assembly defining a type
 * found by TypeDiscoveryHelper for ModelingPackage. Each found type's manifest module name, for
 * example "MyPackage.dll", is compared case-insensitively with the project's OutputFileName
 * property. Any exception during discovery or property lookup counts as not applicable.
 */
using System;
using System.Runtime.Serialization;
using EnvDTE;
using Microsoft.VisualStudio.Modeling.Shell;
using VSSDKAssist.Assets.Helpers;
using VSSDKAssist.Assets.References.Base;
using VSSDKAssist.Properties;
using VSSDKAssist.Recipes.Common;
    
namespace VSSDKAssist.Recipes.Common.References
{
    [Serializable]
    public class VSModelingPackageProjectReference : RecipeReferenceBase
    {
        public VSModelingPackageProjectReference(string recipe) : base(recipe) {}
 
        public override bool IsEnabledFor(object target)
        {
            try
            {
                var project = target as Project;
                if (project == null)
                    return false;
                
                // Discovery runs through the reference's Site, so the check depends on that
                // service context.
                var helper = new TypeDiscoveryHelper(Site);
                var types = helper.GetTypes(typeof(ModelingPackage));
                // OutputFileName is read again for every discovered type; the first match returns
                // true.
                foreach (Type type in types)
                    if (type.Assembly.ManifestModule.Name.Equals(
                        project.Properties.Item("OutputFileName").Value.ToString(),
                        StringComparison.OrdinalIgnoreCase))
                        return true;
                
                return false;
            }
            catch
            {
                // A failed discovery or a missing OutputFileName property disables the reference
                // instead of propagating the error.
                return false;
            }
        }
        
        public override string AppliesTo
        {
            get {return Resources.VSModelingPackageProjectReference;}
        }
    
        protected VSModelingPackageProjectReference(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}
