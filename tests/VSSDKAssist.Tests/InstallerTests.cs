using System.Collections;
using Microsoft.Win32;
using VSSDKAssistInstaller;
using Xunit;

namespace VSSDKAssist.Tests
{
    public class InstallerTests
    {
        private const string Key = @"SOFTWARE\RecipeFramework\GuidancePackages\VSSDKAssistInstaller";

        [Fact]
        public void InstallRegistersThePackageAndUninstallRemovesIt()
        {
            InstallerClass installer = new InstallerClass();
            installer.Install(new Hashtable());
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key))
            {
                Assert.NotNull(key);
                Assert.Equal(System.IO.Path.GetDirectoryName(typeof(InstallerClass).Assembly.Location), key.GetValue("Location"));
            }

            // Both installutils end an uninstall with OnAfterUninstall.
            typeof(InstallerClass).GetMethod("OnAfterUninstall", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(installer, new object[] { null });
            Assert.Null(Registry.LocalMachine.OpenSubKey(Key));
        }
    }
}
