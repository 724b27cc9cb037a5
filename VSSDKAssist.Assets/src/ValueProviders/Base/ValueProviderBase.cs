using System.ComponentModel.Design;
using Microsoft.Practices.RecipeFramework;

namespace VSSDKAssist.Assets.ValueProviders.Base
{
    /// <summary>
    /// Base of the package's value providers.
    /// </summary>
    public abstract class ValueProviderBase : ValueProvider
    {
        /// <summary>
        /// The stages of a recipe's run at which the host asks a value provider for a value.
        /// </summary>
        public enum Stage
        {
            RetrieveValue,
            Action,
            EndRecipe
        }

        /// <summary>
        /// Gets/Sets the stage that the recipe's run is in; the host sets it before asking for a value.
        /// </summary>
        public Stage ExecutionStage { get; set; }

        /// <summary>
        /// Gets the recipe's arguments.
        /// </summary>
        protected IDictionaryService DictionaryService
        {
            get { return GetService(typeof(IDictionaryService)) as IDictionaryService; }
        }
    }
}
