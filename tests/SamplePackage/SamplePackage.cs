/*
 * Two concrete packages for the tests to build and register. SamplePackage carries a full set of
 * registration attributes under the 9.0 root. OtherPackage registers under 9.0Exp with an unknown
 * autoload context and a tool window that has no window or visibility, so one assembly yields keys
 * under two roots. The service interface and the tool window panes are empty, and the attributes
 * name them by typeof.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace SamplePackage
{
    // A class before the package class in its file.
    internal static class Ids
    {
        /// <summary>
        /// 112 is the same resource number as the "#112" product details string on the package
        /// below and the ProductDetailsResourceId that the splash test passes.
        /// </summary>
        public const int Details = 112;
    }

    /// <summary>
    /// This root and the next package's root decide where each key goes. The tests find this
    /// package under VisualStudio\9.0 and the next one under VisualStudio\9.0Exp. The next
    /// package's upper-case Guid reaches the file lower-cased, because the key is built with
    /// ToString("D").
    /// </summary>
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [DefaultRegistryRoot(@"Software\Microsoft\VisualStudio\9.0")]
    [InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]
    [ProvideLoadKey("Standard", "1.0", "Sample Package", "Sample Company", 104)]
    [ProvideAutoLoad(UIContextGuids80.NoSolution)]
    [ProvideAutoLoad(UIContextGuids80.SolutionExists)]
    [ProvideService(typeof(SSampleService), ServiceName = "SampleService")]
    [ProvideToolWindow(typeof(SampleToolWindow), Style = VsDockStyle.Tabbed, Orientation = ToolWindowOrientation.Right,
        Window = ToolWindowGuids80.SolutionExplorer, MultiInstances = true, Transient = true)]
    [ProvideToolWindowVisibility(typeof(SampleToolWindow), UIContextGuids80.SolutionExists)]
    [ProvideToolWindow(typeof(OtherToolWindow), Window = "0a1b2c3d-0000-4000-8000-00000000abcd")]
    [ProvideToolWindowVisibility(typeof(OtherToolWindow), "0a1b2c3d-0000-4000-8000-00000000beef")]
    [Guid("6d132e35-225f-4ea0-880a-01fd49e27e37")]
    public sealed class SamplePackage : Package
    {
    }

    // An unknown autoload context, registered under the experimental hive, and a tool window with no window or visibility.
    [DefaultRegistryRoot(@"Software\Microsoft\VisualStudio\9.0Exp")]
    [ProvideAutoLoad("0a1b2c3d-0000-4000-8000-000000000001")]
    [ProvideToolWindow(typeof(OtherToolWindow))]
    [Guid("68F3FFF7-854E-44B5-A803-1E459E085DB4")]
    public sealed class OtherPackage : Package
    {
    }

    [Guid("2F7C4B9E-6E1A-4B2C-9A43-5D6A1B7C8E90")]
    public interface SSampleService
    {
    }

    /// <summary>
    /// Both panes are empty; the ProvideToolWindow and ProvideToolWindowVisibility attributes refer
    /// to them only by type.
    /// </summary>
    public class SampleToolWindow : ToolWindowPane
    {
    }

    public class OtherToolWindow : ToolWindowPane
    {
    }
}
