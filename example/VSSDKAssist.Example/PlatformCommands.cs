using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;
using VSSDKAssist.Platform;

namespace VSSDKAssist.Example
{
    /// <summary>
    /// Shows the platform package's Package Browser tool window and General options page, as
    /// Visual Studio shows them: the pane or page that PlatformPackage registers is created and
    /// its Window is put in a frame.
    /// </summary>
    public static class PlatformCommands
    {
        public static Control BrowserWindow(IServiceProvider services)
        {
            Type paneType = Registration<ProvideToolWindowAttribute>().ToolType;
            return (Control)((ToolWindowPane)Activator.CreateInstance(paneType, services)).Window;
        }

        public static Control OptionsWindow()
        {
            // DialogPage's constructor needs WPF and throws under Mono: the page is created without
            // running it. The page's Window is protected; Visual Studio reads it, and so does this host.
            object page = FormatterServices.GetUninitializedObject(Registration<ProvideOptionPageAttribute>().PageType);
            return (Control)typeof(DialogPage).GetProperty("Window", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }

        public static void Browser(IServiceProvider services)
        {
            Show("Package Browser", BrowserWindow(services));
        }

        public static void Options()
        {
            Show("Options - VSSDK Assist - General", OptionsWindow());
        }

        private static T Registration<T>() where T : Attribute
        {
            return (T)typeof(PlatformPackage).GetCustomAttributes(typeof(T), true)[0];
        }

        private static void Show(string caption, Control window)
        {
            Form frame = new Form { Text = caption, ClientSize = window.Size };
            window.Dock = DockStyle.Fill;
            frame.Controls.Add(window);
            Application.Run(frame);
        }
    }
}
