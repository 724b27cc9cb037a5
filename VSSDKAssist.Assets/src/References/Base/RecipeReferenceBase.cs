using System;
using System.Runtime.Serialization;
using Microsoft.Practices.RecipeFramework;

namespace VSSDKAssist.Assets.References.Base
{
    /// <summary>
    /// Base of the recipe references: a reference decides on which selections its recipe is offered.
    /// </summary>
    [Serializable]
    public abstract class RecipeReferenceBase : UnboundRecipeReference
    {
        protected RecipeReferenceBase(string recipe) : base(recipe) { }

        protected RecipeReferenceBase(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
