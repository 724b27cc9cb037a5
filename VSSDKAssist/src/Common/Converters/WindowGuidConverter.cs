/*
 * Converts strings into Guid values, for example for a property grid, and offers the Guids held in
 * WindowGuid.Values as the standard values to pick from. Input that is not a string goes to the
 * base converter, both when checking whether a conversion is possible and when converting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using VSSDKAssist.Assets.Converters;
using VSSDKAssist.Enums;

namespace VSSDKAssist.Recipes.Common.Converters
{
    public class WindowGuidConverter : StandardValuesConverterBase
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)              
            {
                object guid;
                // A string that is not a valid Guid, such as "abc", makes the Guid constructor
                // throw; the catch turns that into a null result instead of an error, so callers
                // must handle null.
                try
                {
                    guid = new Guid(value.ToString());
                }
                catch
                {
                    guid = null;
                }
                return guid;
            } 
            else
            {
                return base.ConvertFrom(context, culture, value);
            }       
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<Guid> guidList = new List<Guid>();
            // Each element of WindowGuid.Values.Values is cast to Guid as it is enumerated, and
            // the collected list becomes the offered values.
            foreach (Guid objGuid in VSSDKAssist.Enums.WindowGuid.Values.Values)
            {
                guidList.Add(objGuid);
            }
            return new StandardValuesCollection(guidList);
        }
    }
}
