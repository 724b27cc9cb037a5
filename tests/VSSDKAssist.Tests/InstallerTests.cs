using System.Collections;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Win32;
using VSSDKAssistInstaller;
using Xunit;

namespace VSSDKAssist.Tests
{
    public class InstallerTests
    {
        private const string Key = ManifestInstaller.PackagesKey + @"\VSSDKAssistInstaller";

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

            installer.Uninstall(null);
            Assert.Null(Registry.LocalMachine.OpenSubKey(Key));
        }
    }
}
