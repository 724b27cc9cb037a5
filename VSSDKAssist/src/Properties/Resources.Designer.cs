namespace VSSDKAssist.Properties
{
    /// <summary>
    /// Strongly-typed access to the strings and images of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        internal static readonly System.Resources.ResourceManager ResourceManager =
            new System.Resources.ResourceManager("VSSDKAssist.Properties.Resources", typeof(Resources).Assembly);

        internal static string InvalidValue { get { return ResourceManager.GetString("InvalidValue"); } }

        internal static string IconChooserTitle { get { return ResourceManager.GetString("IconChooserTitle"); } }

        internal static string IconChooserFilter { get { return ResourceManager.GetString("IconChooserFilter"); } }

        internal static string BitmapChooserTitle { get { return ResourceManager.GetString("BitmapChooserTitle"); } }

        internal static string BitmapChooserFilter { get { return ResourceManager.GetString("BitmapChooserFilter"); } }

        internal static string RegExtension { get { return ResourceManager.GetString("RegExtension"); } }

        internal static string WixExtension { get { return ResourceManager.GetString("WixExtension"); } }

        internal static string BmpExtension { get { return ResourceManager.GetString("BmpExtension"); } }

        internal static string IcoExtension { get { return ResourceManager.GetString("IcoExtension"); } }

        internal static string CtcExtension { get { return ResourceManager.GetString("CtcExtension"); } }

        internal static string FileDoesntExist { get { return ResourceManager.GetString("FileDoesntExist"); } }

        internal static string VSSDKAssist { get { return ResourceManager.GetString("VSSDKAssist"); } }

        internal static string ResxProjectItemReference { get { return ResourceManager.GetString("ResxProjectItemReference"); } }

        internal static string CtcProjectItemReference { get { return ResourceManager.GetString("CtcProjectItemReference"); } }

        internal static string SetupProjectReference { get { return ResourceManager.GetString("SetupProjectReference"); } }

        internal static string DslLanguageProjectReference { get { return ResourceManager.GetString("DslLanguageProjectReference"); } }

        internal static string VSSolutionOrFolderRef { get { return ResourceManager.GetString("VSSolutionOrFolderRef"); } }

        internal static string VSModelingPackageProjectReference { get { return ResourceManager.GetString("VSModelingPackageProjectReference"); } }

        internal static string VSPackageClassReference { get { return ResourceManager.GetString("VSPackageClassReference"); } }

        internal static System.Drawing.Bitmap VSSDKAssistLogo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VSSDKAssistLogo"); } }

        internal static System.Drawing.Bitmap Information { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Information"); } }
    }
}
