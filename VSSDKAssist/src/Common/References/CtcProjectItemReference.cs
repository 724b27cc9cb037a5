/*
 * Defines a serializable recipe reference that turns on only for Visual Studio project items whose
 * file extension matches the CTC extension stored in resources, ignoring case. Its applies-to text
 * also comes from resources.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using VSSDKAssist.Assets.References.Base;
using VSSDKAssist.Properties;
using EnvDTE;
using System.IO;

namespace VSSDKAssist.Recipes.Common.References
{
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors", Justification = "There is a protected constructor which is a standard serialization signature")]
    [Serializable]
    public class CtcProjectItemReference : RecipeReferenceBase
    {
        public CtcProjectItemReference(string recipe) : base(recipe) { }

        public override string AppliesTo
        {
            get { return Resources.CtcProjectItemReference; }
        }

        public override bool IsEnabledFor(object target)
        {
            ProjectItem item = target as ProjectItem;

            // A null target or one that is not a ProjectItem gives false before the name is read.
            // Otherwise the extension is compared ordinally, so case differences still match.
            bool hasCtcExtension = (item != null) && Path.GetExtension(item.Name).Equals(Resources.CtcExtension,
                StringComparison.OrdinalIgnoreCase);
            return hasCtcExtension;
        }

        /// <summary>
        /// Serialization constructor used when a saved reference is restored.
        /// </summary>
        protected CtcProjectItemReference(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
