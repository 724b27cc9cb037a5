using System;

using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RecipeFramework.Library;
using Microsoft.Practices.RecipeFramework.Library.Editors;
using Microsoft.Practices.RecipeFramework.Library.Converters;
using Microsoft.Practices.WizardFramework;
using VSSDKAssist.Recipes.Common.CustomPages;
using VSSDKAssist.Recipes.Common.Helpers;
using VSSDKAssist.Assets;
using VSSDKAssist.Assets.Editors;

namespace VSSDKAssist.Recipes.CustomProject.CreateBitmapStrip
{
	/// <summary>
	/// A value provider to avoid taking the default constructor
	/// </summary>
	public class InstanceValueProvider:VSSDKAssist.Assets.ValueProviders.Base.ValueProviderBase
        {
		/// <summary>
		/// Called before the recipe starts executing
		/// </summary>
		/// <param name="currentValue">current value</param>
		/// <param name="newValue">new value</param>
		/// <returns></returns>
		public override bool OnBeginRecipe(object currentValue, out object newValue)
		{
			// Assigned first because the out parameter must be set on every path.
			newValue = null;
			// Only fills an empty argument, and never at the end-recipe stage; an existing value
			// is kept and false reports no change.
			if(currentValue == null && this.ExecutionStage != Stage.EndRecipe)
			{
				// Needs a public parameterless constructor on the argument type, or this call
				// throws.
				newValue = Activator.CreateInstance(this.Argument.Type);
				return true;
			}
			return false;
		}
	}
}
