using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;

namespace VSSDKAssist.Platform.ToolWindows
{
    /// <summary>
    /// The Package Browser tool window; its window is a PackageBrowserControl that asks this pane
    /// for the services (DTE, type discovery).
    /// </summary>
    [Guid("644ECFD4-FD8F-4869-B981-AD1B1D43BEB4")]
    public class PackageBrowserToolWindow : ToolWindowPane
    {
        private PackageBrowserControl control;

        /// <summary>
        /// Visual Studio creates the pane and then sites it.
        /// </summary>
        public PackageBrowserToolWindow()
            : this(null)
        {
        }

        public PackageBrowserToolWindow(IServiceProvider provider)
            : base(provider)
        {
            this.Caption = "Package Browser";
        }

        public override IWin32Window Window
        {
            get { return this.control ?? (this.control = new PackageBrowserControl(this)); }
        }
    }
}
