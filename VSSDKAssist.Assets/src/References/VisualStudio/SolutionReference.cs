/*
 * Defines a serializable recipe reference that enables its recipe only for a Visual Studio
 * solution object and names its target with a resource string.
 */
using System;
using VSSDKAssist.Assets.References.Base;
using System.Runtime.Serialization;
using VSSDKAssist.Assets.Properties;

namespace VSSDKAssist.Assets.References.VisualStudio
{
    [Serializable]
    public class SolutionReference : RecipeReferenceBase
    {
        public SolutionReference(string recipe) : base(recipe) { }

        public override bool IsEnabledFor(object target)
        {
            // A null target or any other DTE object, such as a project, fails this type test and
            // returns false.
            return target is EnvDTE.Solution;
        }

        public override string AppliesTo
        {
            get { return Resources.VSSolutionRef; }
        }

        #region Serialization Constructor
        /// <summary>
        /// Deserialization needs this constructor; it passes the stored state to the base class.
        /// </summary>
        protected SolutionReference(SerializationInfo info, StreamingContext context)
        : base(info, context) { }
        #endregion
    }
}
