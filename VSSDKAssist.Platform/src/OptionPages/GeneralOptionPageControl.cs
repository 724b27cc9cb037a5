/*
 * Keeps a check box in step with the option page's EnableVSIPLogging flag: loading copies the flag
 * into the box, and each toggle writes it back to the page and as a 1 or 0 DWORD under the current
 * user's registry key.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VSSDKAssist.Platform.OptionPages
{
    public partial class GeneralOptionPageControl : UserControl
    {
        private const string EnableVSIPLoggingKey = @"Software\Microsoft\VisualStudio\9.0\General";
        private const string EnableVSIPLogging = "EnableVSIPLogging";

        private GeneralOptionPage optionPage;

        public GeneralOptionPageControl()
        {
            this.InitializeComponent();
        }

        public GeneralOptionPage OptionPage
        {
            get { return this.optionPage; }
            set { this.optionPage = value; }
        }

        private void GeneralOptionPageControl_Load(object sender, EventArgs e)
        {
            // OptionPage must already be set; a differing value raises CheckedChanged, so loading
            // can also write the registry.
            this.chkEnableVSIPLogging.Checked = this.OptionPage.EnableVSIPLogging;
        }

        private void chkEnableVSIPLogging_CheckedChanged(object sender, EventArgs e)
        {
            this.OptionPage.EnableVSIPLogging = this.chkEnableVSIPLogging.Checked;

            RegistryKey key = Registry.CurrentUser.OpenSubKey(EnableVSIPLoggingKey, true);
            // A missing key is not created; only the page flag changes.
            if (key != null)
            {
                if (this.chkEnableVSIPLogging.Checked)
                    key.SetValue(EnableVSIPLogging, 1, RegistryValueKind.DWord);
                else
                    key.SetValue(EnableVSIPLogging, 0, RegistryValueKind.DWord);
                key.Close();
            }
        }
    }
}
