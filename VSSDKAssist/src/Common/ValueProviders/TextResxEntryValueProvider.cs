using System;
using System.Collections.Specialized;
using EnvDTE;
using VSSDKAssist.Recipes.Common.Helpers;

namespace VSSDKAssist.Recipes.Common.ValueProviders
{
	/// <summary>
	/// This class enables retrieving a key-value pair from a text-based resource entry file (i.e. ResX).
	/// It only supports text-entries for now, so embedded files are ignored
	/// </summary>
	public class TextResxEntryValueProvider : Assets.ValueProviders.Base.ValueProviderBase
	{
		private const string ResxProjectItemArgument = "ResxProjectItemArgument";
		private const string ResourceIdArgument = "ResourceIdArgument";

		private string resxProjectItemArgument = null;
		private string resourceIdArgument = null;

		/// <summary>
		/// Gets the value that is to be the default for the property. 
		/// </summary>
		/// <param name="currentValue">The current value of the property.</param>
		/// <param name="Return">
		/// <value>true</value> if <paramref name="newValue"/> was assigned, 
		/// <value>false</value> if <paramref name="newValue"/> is not supplying a default value for the property.
		/// </param>
		public override bool OnBeginRecipe(object currentValue, out object newValue)
		{
			// newValue stays null whenever false is returned.
			newValue = null;
			//if there's already a value in the dictionary, skip.

			if(currentValue == null && this.ExecutionStage != Stage.Action) 
			{
				// Both values are read by the argument names given in the recipe configuration; a
				// missing project item makes the FullPath lookup throw.
				ProjectItem pi = this.DictionaryService.GetValue(resxProjectItemArgument) as ProjectItem;
				string key = this.DictionaryService.GetValue(resourceIdArgument) as string;
				
				//Get resx file path
				string fullPath = pi.Properties.Item("FullPath").Value.ToString();
				newValue = ResxHelper.GetResxTextValueById(this.Site, fullPath, key);
				return true;
			}
			return false;
		}

		/// <summary>
		/// The attributes in the recipe argument.
		/// </summary>
		/// <param name="attributes"></param>
		protected override void OnConfigure(System.Collections.Specialized.StringDictionary attributes)
		{
			// An attribute that is absent leaves its argument name null.
			if(attributes == null)
				throw new ArgumentNullException("attributes");

			if(attributes.ContainsKey(ResxProjectItemArgument))
				resxProjectItemArgument = attributes[ResxProjectItemArgument];

			if(attributes.ContainsKey(ResourceIdArgument))
				resourceIdArgument = attributes[ResourceIdArgument];
		}
		}
}
