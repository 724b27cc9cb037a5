// Stand-in for the recipe framework that runs guidance packages inside Visual Studio: the base classes
// of actions, value providers and recipe references, and the attributes that mark action arguments.
// Only the members that the guidance package calls are here.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Microsoft.Practices.RecipeFramework
{
    /// <summary>A step of a recipe; the host sets its inputs, calls Execute, then reads its outputs.</summary>
    public abstract class Action : Component
    {
        public abstract void Execute();
        public abstract void Undo();
    }

    /// <summary>Marks a property that the host fills from the recipe's arguments.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InputAttribute : Attribute
    {
        public bool Required { get; set; }
    }

    /// <summary>Marks a property that the host reads back into the recipe's arguments.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OutputAttribute : Attribute
    {
    }

    /// <summary>The recipe argument that a value provider fills.</summary>
    public class Argument
    {
        public Type Type { get; set; }
    }

    /// <summary>Supplies a recipe argument's value when the recipe begins or before its actions run.</summary>
    public abstract class ValueProvider : Component
    {
        public Argument Argument { get; set; }

        public virtual bool OnBeginRecipe(object currentValue, out object newValue)
        {
            newValue = null;
            return false;
        }

        public virtual bool OnBeforeActions(object currentValue, out object newValue)
        {
            newValue = null;
            return false;
        }

        /// <summary>Hands the provider the attributes written for it in the recipe.</summary>
        public void Configure(StringDictionary attributes)
        {
            OnConfigure(attributes);
        }

        protected virtual void OnConfigure(StringDictionary attributes)
        {
        }
    }

    /// <summary>Ties a recipe to the selections it is offered on.</summary>
    [Serializable]
    public abstract class UnboundRecipeReference
    {
        protected UnboundRecipeReference(string asset)
        {
        }

        protected UnboundRecipeReference(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>The services of the host.</summary>
        public IServiceProvider Site { get; set; }

        public abstract bool IsEnabledFor(object target);

        public abstract string AppliesTo { get; }
    }

    /// <summary>Ties a template to the selections it is offered on.</summary>
    [Serializable]
    public abstract class UnboundTemplateReference : UnboundRecipeReference
    {
        protected UnboundTemplateReference(string template) : base(template)
        {
        }

        protected UnboundTemplateReference(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

namespace Microsoft.Practices.RecipeFramework.Services
{
    /// <summary>Tells where the running guidance package lies.</summary>
    public interface IConfigurationService
    {
        string BasePath { get; }
    }
}
