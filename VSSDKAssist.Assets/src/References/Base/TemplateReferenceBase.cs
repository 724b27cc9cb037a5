using System;
using System.Runtime.Serialization;
using Microsoft.Practices.RecipeFramework;

namespace VSSDKAssist.Assets.References.Base
{
    /// <summary>
    /// Base of the template references: a reference decides on which selections its template is offered.
    /// </summary>
    [Serializable]
    public abstract class TemplateReferenceBase : UnboundTemplateReference
    {
        protected TemplateReferenceBase(string template) : base(template) { }

        protected TemplateReferenceBase(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
