// Hand-written strongly typed access to Resources.resx.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace VSSDKAssist.Properties
{
    internal class Resources
    {
        static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ??= new ResourceManager("VSSDKAssist.Properties.Resources", typeof(Resources).Assembly);
        internal static CultureInfo Culture { get; set; }
        static string S(string name) => ResourceManager.GetString(name, Culture);
        static Bitmap B(string name) => (Bitmap)ResourceManager.GetObject(name, Culture);

        internal static string InvalidValue => S("InvalidValue");
        internal static string IconChooserTitle => S("IconChooserTitle");
        internal static string IconChooserFilter => S("IconChooserFilter");
        internal static string BitmapChooserTitle => S("BitmapChooserTitle");
        internal static string BitmapChooserFilter => S("BitmapChooserFilter");
        internal static string RegExtension => S("RegExtension");
        internal static string WixExtension => S("WixExtension");
        internal static string BmpExtension => S("BmpExtension");
        internal static string IcoExtension => S("IcoExtension");
        internal static string CtcExtension => S("CtcExtension");
        internal static string FileDoesntExist => S("FileDoesntExist");
        internal static string VSSDKAssist => S("VSSDKAssist");
        internal static string ResxProjectItemReference => S("ResxProjectItemReference");
        internal static string DslLanguageProjectReference => S("DslLanguageProjectReference");
        internal static string VSSolutionOrFolderRef => S("VSSolutionOrFolderRef");
        internal static string VSModelingPackageProjectReference => S("VSModelingPackageProjectReference");
        internal static string VSPackageClassReference => S("VSPackageClassReference");
        internal static Bitmap VSSDKAssistLogo => B("VSSDKAssistLogo");
        internal static Bitmap Information => B("Information");
        internal static Bitmap VSSplash => B("VSSplash");
        internal static Bitmap ToolWindowTitle => B("ToolWindowTitle");
        internal static Bitmap Project => B("Project");
    }
}
