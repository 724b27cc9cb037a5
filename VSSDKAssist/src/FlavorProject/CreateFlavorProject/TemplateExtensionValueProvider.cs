/*
 * Value provider that supplies a file extension, "cs" or "vb", chosen from the flavor project
 * language held in the dictionary service. OnConfigure records which dictionary key to read, and
 * OnBeforeActions uses that key later.
 */
using System;
using System.Collections.Specialized;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RecipeFramework.Services;
using VSSDKAssist.Assets.ValueProviders.Base;
using EnvDTE;
using System.ComponentModel.Design;
using VSSDKAssist.Enums;

namespace VSSDKAssist.Recipes.FlavorProject.CreateFlavorProject
{
    public class TemplateExtensionValueProvider : ValueProviderBase
    {
        private const string TypeOfFlavorArgument = "TypeOfFlavorArgument";
        private string typeOfFlavorArgument;

        public override bool OnBeforeActions(object currentValue, out object newValue)
        {            
            newValue = null;

            // A value is produced only when the argument has none and the stage is not
            // RetrieveValue; in every other case it returns false with newValue null.
            if (currentValue == null && ExecutionStage != Stage.RetrieveValue)
            {
                // The stored value is parsed by name: for example "VBasic" gives
                // FlavorProjectType.VBasic and so "vb", and a name outside the enum makes
                // Enum.Parse throw.
                FlavorProjectType typeOfFlavor = (FlavorProjectType)Enum.Parse(typeof(FlavorProjectType), DictionaryService.GetValue(typeOfFlavorArgument).ToString());
                switch (typeOfFlavor)
                {
                    case FlavorProjectType.CSharp:
                        newValue = "cs";
                        break;
                    case FlavorProjectType.VBasic:
                        newValue = "vb";
                        break;
                    // Any other flavor type falls back to "cs".
                    default:
                        newValue = "cs";
                        break;
                }
                return true;
            }

            return false;
        }


        protected override void OnConfigure(StringDictionary attributes)
        {
            if (attributes == null)
            {
                throw new ArgumentNullException("attributes");
            }

            // Without this attribute the key field keeps its null default.
            if (attributes.ContainsKey(TypeOfFlavorArgument))
            {
                typeOfFlavorArgument = attributes[TypeOfFlavorArgument];
            }
        }
    }
}
