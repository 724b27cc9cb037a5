/*
 * Converts text into a Guid for a property grid or editor and supplies a drop-down of the guids
 * held in Enums.UIContextGuid.Values; any non-string source is left to the base converter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;

namespace VSSDKAssist.Recipes.Common.Converters
{
	/// <summary>
	/// Converts strings to UI context guids and lists the known UI context guids.
	/// </summary>
	public class UIContextGuidConverter : Assets.Converters.StandardValuesConverterBase
	{
		public UIContextGuidConverter()
		{
		}

		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
		{
			if(sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom (context, sourceType);
		}

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if(value is string)
			{
				try
				{
					// Text that the Guid constructor rejects, such as an empty or malformed
					// string, yields null instead of an exception.
					return new Guid(value.ToString());
				}
				catch
				{
					return null;
				}
			}

			return base.ConvertFrom (context, culture, value);
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// The guids are copied into a new list, so the standard values appear in the order the
			// source collection enumerates them.
			System.Collections.Generic.List<Guid> collection = new System.Collections.Generic.List<Guid>();
			
			//collect all the known UI context guids
			foreach (Guid guid in Enums.UIContextGuid.Values.Values)
			{
				collection.Add(guid);
			}

			return new StandardValuesCollection(collection);
		}

	}
}
