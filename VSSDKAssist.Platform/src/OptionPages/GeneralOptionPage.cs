using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;

namespace VSSDKAssist.Platform.OptionPages
{
    /// <summary>
    /// The General options page; Visual Studio shows its window, a GeneralOptionPageControl.
    /// </summary>
    [Guid("2DB9C6BE-4E00-4614-AADE-F34999A5ABC5")]
    public class GeneralOptionPage : DialogPage
    {
        private GeneralOptionPageControl control;

        /// <summary>
        /// Gets/Sets whether VSIP logging is enabled.
        /// </summary>
        public bool EnableVSIPLogging { get; set; }

        protected override IWin32Window Window
        {
            get { return this.control ?? (this.control = new GeneralOptionPageControl { OptionPage = this }); }
        }
    }
}
