using System.ComponentModel;
using System.Globalization;
using System.IO;

namespace VSSDKAssist.Assets.Converters
{
    /// <summary>
    /// Converts a file extension, with or without its leading dot, to the extension without dots;
    /// text that is no single extension converts to null.
    /// </summary>
    public class FileExtensionConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }

            string extension = text.Trim().TrimStart('.');
            if (extension.Length == 0 || extension.Contains(".") || extension.Contains(" ") ||
                extension.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return null;
            }
            return extension;
        }
    }
}
