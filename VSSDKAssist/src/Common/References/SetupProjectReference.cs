/*
 * Enables a recipe reference only for Visual Studio projects whose global variable
 * IsVsPackageSetup holds text that parses as true. Any other target, a missing variable,
 * unparsable text or false disables it.
 */
using System;
using System.Runtime.Serialization;
using Props = VSSDKAssist.Properties;
using Base = VSSDKAssist.Assets.References.Base;

namespace VSSDKAssist.Recipes.Common.References
{
    [Serializable()]
    public class SetupProjectReference : Base.RecipeReferenceBase
    {
        private const string IsVsPackageSetup = "IsVsPackageSetup";

        public SetupProjectReference(string recipe) : base(recipe) { }

        public override bool IsEnabledFor(object target)
        {
            EnvDTE.Project prj = target as EnvDTE.Project;
            if (prj == null) return false;

            if (prj.Globals.get_VariableExists(IsVsPackageSetup))
            {
                string setup = (string)prj.Globals[IsVsPackageSetup];
                bool isSetup;
                // bool.TryParse ignores case and surrounding whitespace, so "True" or " true "
                // enables the reference, while "yes" or "1" fails to parse and leaves it disabled.
                if (bool.TryParse(setup, out isSetup))
                {
                    if (isSetup)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public override string AppliesTo
        {
            get { return Props.Resources.SetupProjectReference; }
        }

        /// <summary>
        /// The deserialization constructor passes the stored state straight to the base class.
        /// </summary>
        protected SetupProjectReference(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
