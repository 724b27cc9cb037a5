/*
 * Gives a recipe argument the value RegistrationMethod.Default when it is still null and the stage
 * is not EndRecipe; otherwise it returns false and leaves the argument unchanged.
 */
using Microsoft.VisualStudio.Shell;
using VSSDKAssist.Assets.ValueProviders.Base;

namespace VSSDKAssist.Recipes.Common.ValueProviders
{
    public class DefaultRegistrationMethodValueProvider : ValueProviderBase
    {
        public override bool OnBeginRecipe(object currentValue, out object newValue)
        {
            newValue = null;

            if (currentValue == null && ExecutionStage != Stage.EndRecipe)
            {
                newValue = RegistrationMethod.Default;
                return true;
            }
            return false;
        }
    }
}
