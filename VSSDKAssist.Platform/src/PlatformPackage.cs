using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;
using VSSDKAssist.Platform.OptionPages;
using VSSDKAssist.Platform.ToolWindows;

namespace VSSDKAssist.Platform
{
    /// <summary>
    /// The package that registers the Package Browser tool window and the General options page.
    /// </summary>
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [DefaultRegistryRoot(@"Software\Microsoft\VisualStudio\9.0")]
    [ProvideToolWindow(typeof(PackageBrowserToolWindow))]
    [ProvideOptionPage(typeof(GeneralOptionPage), "VSSDK Assist", "General", 0, 0, true)]
    [Guid("C6A777C8-4BF1-4F8E-A389-4B3DC252FDEF")]
    public sealed class PlatformPackage : Package
    {
    }
}
