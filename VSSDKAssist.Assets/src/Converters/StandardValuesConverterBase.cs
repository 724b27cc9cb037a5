using System.ComponentModel;

namespace VSSDKAssist.Assets.Converters
{
    /// <summary>
    /// A converter that offers a list of standard values; other values may still be typed.
    /// </summary>
    public abstract class StandardValuesConverterBase : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }
    }
}
