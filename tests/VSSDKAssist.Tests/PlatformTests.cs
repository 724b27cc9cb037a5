/*
 * Drives the Package Browser window and the General options page through their WinForms controls,
 * looking each control up by name with Find from Helpers. Browser builds the browser window over a
 * VisualStudio.Stub.Dte rooted at the test solution's folder. Show hosts any control in a new,
 * visible Form sized to it. Texts joins several control texts with '|', so one string compares a
 * whole detail panel at once. The registry test records the prior state of the General key before
 * toggling the checkbox and restores it in finally.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using VSSDKAssist.Example;
using VSSDKAssist.Platform.OptionPages;
using Xunit;
using static VSSDKAssist.Tests.Helpers;

namespace VSSDKAssist.Tests
{
    /// <summary>
    /// The Package Browser on a solution holding the built sample package (tests/SamplePackage),
    /// and the General options page.
    /// </summary>
    public class PlatformTests
    {
        /// <summary>
        /// Has five backslash-separated segments, which is why the prefix search below takes n from
        /// 1 to 5; for example, n = 3 gives Software\Microsoft\VisualStudio.
        /// </summary>
        private const string GeneralKey = @"Software\Microsoft\VisualStudio\9.0\General";

        [Fact]
        public void BrowserShowsTheBuiltPackagesAndRefreshes()
        {
            using (TestSolution solution = TestSolution.WithSamplePackage())
            using (Form form = Browser(solution))
            {
                // The root node's children are the packages found in the solution.
                TreeView tree = Find<TreeView>(form, "trvPackageAssets");
                TreeNode package = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "SamplePackage");
                // The SelectMany goes one level deep: each category node is followed by its own
                // children, giving Services, SampleService, ToolWindows and the two tool windows.
                Assert.Equal("Services SampleService ToolWindows SampleToolWindow OtherToolWindow",
                    string.Join(" ", package.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).Select(n => n.Text)));

                // Assigning SelectedNode is what fills the detail text boxes checked below.
                tree.SelectedNode = package;
                Assert.Equal("6D132E35-225F-4EA0-880A-01FD49E27E37|Software\\Microsoft\\VisualStudio\\9.0|Standard|1.0|Sample Package|Sample Company|"
                    + "A package that provides a service and two tool windows.|NoSolution, SolutionExists",
                    Texts(form, "txtPackageGuid", "txtRegistryRoot", "txtPackageMinimumVSEdition", "txtVersion", "txtProductName", "txtCompanyName", "txtDetailedInformation", "txtAutoLoad"));
                Assert.NotNull(Find<PictureBox>(form, "pctPackageIcon").Image);

                TreeNode other = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "OtherPackage");
                tree.SelectedNode = other;
                // OtherPackage sets only its registry root, so the other five boxes are empty and
                // the joined string ends in five bars.
                Assert.Equal("Software\\Microsoft\\VisualStudio\\9.0Exp|||||", Texts(form, "txtRegistryRoot", "txtPackageMinimumVSEdition", "txtVersion", "txtProductName", "txtCompanyName", "txtDetailedInformation"));
                Assert.Null(Find<PictureBox>(form, "pctPackageIcon").Image);

                // Nodes[0] is the Services category and its first child is SampleService.
                tree.SelectedNode = package.Nodes[0].Nodes[0];
                Assert.Equal("SSampleService", Texts(form, "txtServiceName"));

                // Nodes[1] is the ToolWindows category.
                tree.SelectedNode = package.Nodes[1].Nodes[0];
                Assert.Equal("SampleToolWindow|Tabbed|Right|SolutionExplorer|SolutionExists", Texts(form, "txtToolWindowName", "txtDockStyle", "txtOrientation", "txtWindow", "txtVisibility"));
                Assert.True(Find<CheckBox>(form, "chkMultiInstance").Checked && Find<CheckBox>(form, "chkTransient").Checked);

                tree.SelectedNode = other.Nodes[1].Nodes[0];
                Assert.Equal("OtherToolWindow||", Texts(form, "txtToolWindowName", "txtWindow", "txtVisibility"));

                // After the built assembly is removed, the refresh button leaves the whole tree
                // empty, root included.
                File.Delete(Path.Combine(solution.Folder, "SamplePackage", "bin", "Debug", "SamplePackage.dll"));
                Find<ToolStrip>(form, "tsMenu").Items[0].PerformClick();
                Assert.Empty(tree.Nodes);
            }
        }

        [Fact]
        public void UnknownGuidsAreShownInUpperCase()
        {
            using (TestSolution solution = TestSolution.WithSamplePackage())
            using (Form form = Browser(solution))
            {
                TreeView tree = Find<TreeView>(form, "trvPackageAssets");
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "OtherPackage");
                Assert.Equal("0A1B2C3D-0000-4000-8000-000000000001", Texts(form, "txtAutoLoad"));

                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "SamplePackage").Nodes[1].Nodes[1];
                Assert.Equal("0A1B2C3D-0000-4000-8000-00000000ABCD|0A1B2C3D-0000-4000-8000-00000000BEEF", Texts(form, "txtWindow", "txtVisibility"));
            }
        }

        [Fact]
        public void EnableVSIPLoggingSetsTheOptionAndWritesOnlyAnExistingKey()
        {
            // The first missing key on the way to General is removed at the end; an existing General keeps its value.
            string created = Enumerable.Range(1, 5).Select(n => string.Join("\\", GeneralKey.Split('\\').Take(n)))
                .FirstOrDefault(name => { using (RegistryKey key = Registry.CurrentUser.OpenSubKey(name)) return key == null; });
            // Null when the value is absent; the finally block uses this to decide between
            // deleting and restoring the value.
            object old = Registry.GetValue(@"HKEY_CURRENT_USER\" + GeneralKey, "EnableVSIPLogging", null);
            Control window = PlatformCommands.OptionsWindow();
            try
            {
                using (Form form = Show(window))
                {
                    CheckBox check = Find<CheckBox>(form, "chkEnableVSIPLogging");
                    check.Checked = true;
                    Assert.True(((GeneralOptionPageControl)window).OptionPage.EnableVSIPLogging);
                    // When part of the path was missing, turning the option on must not create the
                    // key.
                    if (created != null)
                    {
                        Assert.Null(Registry.CurrentUser.OpenSubKey(GeneralKey));
                    }

                    // The key must exist for the next two writes to land in the registry.
                    Registry.CurrentUser.CreateSubKey(GeneralKey).Close();
                    check.Checked = false;
                    Assert.False(((GeneralOptionPageControl)window).OptionPage.EnableVSIPLogging);
                    // The value must come back as the boxed int 0 or 1, since Assert.Equal
                    // compares it with an int.
                    Assert.Equal(0, Registry.GetValue(@"HKEY_CURRENT_USER\" + GeneralKey, "EnableVSIPLogging", null));
                    check.Checked = true;
                    Assert.Equal(1, Registry.GetValue(@"HKEY_CURRENT_USER\" + GeneralKey, "EnableVSIPLogging", null));
                }
            }
            finally
            {
                if (created != null)
                {
                    // Removes the first missing prefix together with every key created beneath it.
                    Registry.CurrentUser.DeleteSubKeyTree(created);
                }
                else
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GeneralKey, true))
                    {
                        // Puts back exactly what was there before: no value, or the old one.
                        if (old == null) key.DeleteValue("EnableVSIPLogging"); else key.SetValue("EnableVSIPLogging", old);
                    }
                }
            }
        }

        private static Form Browser(TestSolution solution)
        {
            return Show(PlatformCommands.BrowserWindow(new VisualStudio.Stub.ServiceProvider(new VisualStudio.Stub.Dte(solution.Folder))));
        }

        private static Form Show(Control window)
        {
            // Sizing the form to the window keeps all of its controls on screen.
            Form form = new Form { ClientSize = window.Size };
            form.Controls.Add(window);
            form.Show();
            return form;
        }

        private static string Texts(Control parent, params string[] names)
        {
            // Names are read in the order given, so each expected string lists its fields in that
            // same order.
            return string.Join("|", names.Select(name => Find<Control>(parent, name).Text));
        }
    }
}
