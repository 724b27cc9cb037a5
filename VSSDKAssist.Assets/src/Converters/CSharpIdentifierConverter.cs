using System.ComponentModel;
using System.Globalization;
using Microsoft.CSharp;

namespace VSSDKAssist.Assets.Converters
{
    /// <summary>
    /// Accepts only text that is a valid C# identifier; any other text converts to null.
    /// </summary>
    public class CSharpIdentifierConverter : TypeConverter
    {
        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            string text = value as string;
            return !string.IsNullOrEmpty(text) && new CSharpCodeProvider().IsValidIdentifier(text);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                return IsValid(context, value) ? value : null;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
